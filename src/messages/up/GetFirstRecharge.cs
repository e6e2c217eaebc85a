using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// GetFirstRecharge request: claim the first-recharge gift. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetFirstRecharge")]
    public class GetFirstRecharge : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
