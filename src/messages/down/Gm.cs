/*
 * Declares no fields of its own. Every field on the wire is held in its extension object, and a
 * bare instance encodes to zero bytes.
 */
using System;
using UnityEngine;

namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Gm")]
    public class Gm : global::ProtoBuf.IExtensible
    {
        public Gm() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
