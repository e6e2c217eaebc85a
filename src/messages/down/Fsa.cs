/*
 * Describes one record with a wide, flat set of optional fields: ints, bools, strings, a long time
 * value, two IdNum lists and a nested UserBrief. protobuf-net fills these from tags 1 to 16 and 18
 * to 20. Every field has a zero, false, empty-string or null default that is not written when it
 * holds that value. Which fields matter for a given record is not fixed by this class. Callers
 * should read each one knowing that an unset field returns its default rather than failing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace messages.down
{
    /// <summary>
    /// Decoded as the element type of EgEnter's text list, among any other uses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Fsa")]
    public class Fsa : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net needs this constructor to create each element while decoding a repeated
        /// field.
        /// </summary>
        public Fsa() {}
        
        /// <summary>
        /// Tag 1, a varint. A type of 0 cannot be told apart from a missing one.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Encoded as a varint 0 or 1. false is the default and is never written.
        /// </summary>
        private bool _isChat;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isChat
        {
            get { return _isChat; }
            set { _isChat = value; }
        }
        private int _chan;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chan
        {
            get { return _chan; }
            set { _chan = value; }
        }
        private int _doc;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"doc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int doc
        {
            get { return _doc; }
            set { _doc = value; }
        }
        /// <summary>
        /// Initialized to an empty string so a missing tag reads back as "" rather than null. An
        /// empty value is also skipped when writing.
        /// </summary>
        private string _server = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string server
        {
            get { return _server; }
            set { _server = value; }
        }
        /// <summary>
        /// Uses the same empty-string default as server, so callers get "" when no name was sent.
        /// </summary>
        private string _rolename = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string rolename
        {
            get { return _rolename; }
            set { _rolename = value; }
        }
        private int _campid;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int campid
        {
            get { return _campid; }
            set { _campid = value; }
        }
        /// <summary>
        /// Repeated tag-8 IdNum pairs, appended through the getter in wire order. Duplicate ids are
        /// kept as separate entries, not merged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IdNum> _goodslist = new global::System.Collections.Generic.List<IdNum>();
        [global::ProtoBuf.ProtoMember(8, Name=@"goodslist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IdNum> goodslist
        {
            get { return _goodslist; }
        }
      
        /// <summary>
        /// Tags 9 to 13 are plain int varints that default to 0. Each is omitted when zero.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _num;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private int _quality;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        private int _rank;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private int _capacity;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }
        /// <summary>
        /// Nested message at tag 14. It stays null when the tag is absent, so callers must check
        /// for null before reading its members.
        /// </summary>
        private UserBrief _player2 = null;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"player2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public UserBrief player2
        {
            get { return _player2; }
            set { _player2 = value; }
        }
        /// <summary>
        /// A second IdNum list, at tag 15, that fills independently of goodslist.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IdNum> _itemlist = new global::System.Collections.Generic.List<IdNum>();
        [global::ProtoBuf.ProtoMember(15, Name=@"itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IdNum> itemlist
        {
            get { return _itemlist; }
        }
      
        /// <summary>
        /// A 64-bit value at tag 16. 0 means either unset or an actual zero.
        /// </summary>
        private long _time;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// Tags jump from 16 to 18. No member uses 17, so a tag-17 field on the wire lands in the
        /// extension object instead of a property.
        /// </summary>
        private string _content = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// Tag 19. It defaults to "" and is only written when non-empty.
        /// </summary>
        private string _sid = "";
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        /// <summary>
        /// Tag 20, the highest declared. false is omitted when encoding.
        /// </summary>
        private bool _isFightend;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"isFightend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isFightend
        {
            get { return _isFightend; }
            set { _isFightend = value; }
        }
        /// <summary>
        /// Keeps tag 17 and any other undeclared fields so they round-trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
