/*
 * Empty protobuf-net message contract named HeartBeat with no fields. Unknown fields met while
 * reading are kept in extensionObject, which is created on demand.
 */
using System;
using ProtoBuf;

namespace messages.down
{
    [Serializable]
    [ProtoContract(Name = @"HeartBeat")]
    public class HeartBeat : global::ProtoBuf.IExtensible
    {
        public HeartBeat() { }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
