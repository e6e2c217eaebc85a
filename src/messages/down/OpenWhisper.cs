/*
 * Protobuf-net contract for the OpenWhisper reply, holding one repeated field of WhisperData
 * entries that the deserializer fills in place.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to OpenWhisper: one entry per chat partner.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OpenWhisper")]
    [global::System.Serializable]
    public class OpenWhisper : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created up front, so the list is never null; protobuf-net appends decoded
        /// entries to it, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WhisperData> _chatList = new global::System.Collections.Generic.List<WhisperData>();
        [global::ProtoBuf.ProtoMember(1, Name=@"chatList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WhisperData> chatList
        {
            get { return _chatList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
