/*
 * Holds four int values, slevel, sprice, sadd and snum, and is nested as the optional strength
 * field of UpdateItem. protobuf-net reads and writes each one as a varint at tags 1 to 4. Each
 * defaults to 0 and is omitted when it equals 0. When UpdateItem carries no tag 4, there is no
 * Strength object at all, rather than one with zeros.
 */
using System;
using UnityEngine;

namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Strength")]
    public class Strength : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this constructor when it meets a tag-4 field inside an UpdateItem.
        /// </summary>
        public Strength() {}
        
        /// <summary>
        /// Tag 1. Zero is not written and reads back as 0 when absent.
        /// </summary>
        private int _slevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int slevel
        {
            get { return _slevel; }
            set { _slevel = value; }
        }
        /// <summary>
        /// Tag 2, an int varint. Negative values take ten bytes.
        /// </summary>
        private int _sprice;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sprice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sprice
        {
            get { return _sprice; }
            set { _sprice = value; }
        }
        /// <summary>
        /// Tag 3, with the same zero-default rule.
        /// </summary>
        private int _sadd;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sadd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sadd
        {
            get { return _sadd; }
            set { _sadd = value; }
        }
        /// <summary>
        /// Tag 4, the last declared tag.
        /// </summary>
        private int _snum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"snum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int snum
        {
            get { return _snum; }
            set { _snum = value; }
        }
        /// <summary>
        /// Keeps undeclared tags so they round-trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
