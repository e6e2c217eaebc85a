/*
 * Empty protobuf-net contract for the SceneLine reply: it carries no fields, and any unknown
 * fields received are held in the extension object.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to SceneLine. It has no fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SceneLine")]
    [global::System.Serializable]
    public class SceneLine : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
