using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// MoveStart request, sent when a fight on a sea lane closes. It has no fields; the answer is a
    /// MoveStart push.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MoveStart")]
    public class MoveStart : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
