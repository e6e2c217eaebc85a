using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// LeaveRoad request: turn back from the current sea lane. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"LeaveRoad")]
    public class LeaveRoad : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
