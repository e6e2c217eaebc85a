/*
 * Empty protobuf-net message contract named Reg that carries no fields. Any extension data read
 * from the wire lands in extensionObject, allocated lazily.
 */
using System;
using ProtoBuf;

namespace messages.down
{
    [Serializable]
    [ProtoContract(Name = @"Reg")]
    public class Reg : global::ProtoBuf.IExtensible
    {
        public Reg() { }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
