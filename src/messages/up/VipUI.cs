using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// VipUI request: the VIP levels whose gift is claimed. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"VipUI")]
    public class VipUI : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
