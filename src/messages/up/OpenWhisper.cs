using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// OpenWhisper request: the list of private chats. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"OpenWhisper")]
    public class OpenWhisper : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
