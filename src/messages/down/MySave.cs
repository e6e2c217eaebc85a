/*
 * Empty protobuf-net contract for the MySave reply: it declares no fields, so any fields that
 * arrive on the wire are kept in the extension object and not dropped.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to MySave. It has no fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MySave")]
    [global::System.Serializable]
    public class MySave : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
