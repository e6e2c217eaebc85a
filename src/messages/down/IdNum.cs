/*
 * Pairs an int id with an int count and is used as the element type of Fsa's goods and item lists.
 * Both fields default to 0 and are not written when zero. An entry with id 5 and num 0 therefore
 * encodes only its id.
 */
using System;
using UnityEngine;

namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IdNum")]
    public class IdNum : global::ProtoBuf.IExtensible
    {
        public IdNum() {}
        
        /// <summary>
        /// Tag 1. An id of 0 is left off the wire, so a reader sees 0 either way.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Tag 2. A negative num is sign-extended and costs ten bytes.
        /// </summary>
        private int _num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// Lazily holds any undeclared tags so they survive re-encoding.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
