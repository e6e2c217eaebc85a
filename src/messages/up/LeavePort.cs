using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// LeavePort request: leave the current city. It has no fields; the reply carries the new zone.
    /// </summary>
    [Serializable, ProtoContract(Name=@"LeavePort")]
    public class LeavePort : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
