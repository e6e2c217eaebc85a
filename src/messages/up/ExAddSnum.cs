using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ExAddSnum request: adds trade permits, free while the day's VIP adds last, otherwise for
    /// snumTongbao gold. It has no fields; the answer is the ExAddSnum push PlayerProxy listens to.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ExAddSnum")]
    public class ExAddSnum : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
