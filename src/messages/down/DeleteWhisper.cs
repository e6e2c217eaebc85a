/*
 * Holds a field-less protobuf-net reply; its arrival is its whole content, and any unknown fields
 * sent with it are kept in the extension store.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to DeleteWhisper. It has no fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DeleteWhisper")]
    [global::System.Serializable]
    public class DeleteWhisper : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
