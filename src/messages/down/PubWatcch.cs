/*
 * Declares two protobuf-net messages that carry the same group of int counters and a packed list
 * of ids, and RefreshPub adds two long amounts. The member names match, but the tag numbers differ
 * between the two classes, so bytes written for one cannot be read as the other. Scalars equal to
 * their DefaultValue are left out, and the lists write nothing when empty. Each class keeps
 * unknown incoming tags in its own extension object.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"PubWatch")]
    public class PubWatch : global::ProtoBuf.IExtensible
    {
        public PubWatch() { }

        private int _pubnum = default(int);
        /// <summary>
        /// Encoded as a TwosComplement varint, so small non-negative counts take one byte after the
        /// key, while any negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pubnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pubnum
        {
            get { return _pubnum; }
            set { _pubnum = value; }
        }
        /// <summary>
        /// The explicit default(int) initializer is the same zero the field would get anyway, and
        /// it matches the DefaultValue so that zero is not written.
        /// </summary>
        private int _pubnumMax = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pubnumMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pubnumMax
        {
            get { return _pubnumMax; }
            set { _pubnumMax = value; }
        }
        private int _pubnumTongbao = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pubnumTongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pubnumTongbao
        {
            get { return _pubnumTongbao; }
            set { _pubnumTongbao = value; }
        }
        private int _freeAddpubnum = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"freeAddpubnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int freeAddpubnum
        {
            get { return _freeAddpubnum; }
            set { _freeAddpubnum = value; }
        }
        private int _captainMax = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"captainMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int captainMax
        {
            get { return _captainMax; }
            set { _captainMax = value; }
        }
        private readonly List<int> _pubid = new List<int>();
        /// <summary>
        /// Packed means every id is written inside one length-delimited block instead of one key
        /// per element: pubid [1, 2, 300] writes 32 04 01 02 AC 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"pubid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public List<int> pubid
        {
            get { return _pubid; }
        }
        /// <summary>
        /// Fsa entries are messages, which cannot be packed, so each one is written as its own
        /// tag-7 record and appended to this get-only list on read.
        /// </summary>
        private readonly List<Fsa> _text = new List<Fsa>();
        [global::ProtoBuf.ProtoMember(7, Name = @"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Fsa> text
        {
            get { return _text; }
        }

        /// <summary>
        /// GetExtensionObject passes the field by ref so the library can create it on first demand
        /// and reuse it afterwards.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// These tags are shifted against PubWatch: pubnum is tag 3 here but tag 1 there, and pubid is
    /// tag 7 here but tag 6 there.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"RefreshPub")]
    public class RefreshPub : global::ProtoBuf.IExtensible
    {
        public RefreshPub() { }

        private long _feiqian;
        /// <summary>
        /// A long varint: 1,000,000 fits in three bytes after the key, and zero is not written at
        /// all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        private long _tongbao;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }
        private int _pubnum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pubnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pubnum
        {
            get { return _pubnum; }
            set { _pubnum = value; }
        }
        private int _pubnumMax;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pubnumMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pubnumMax
        {
            get { return _pubnumMax; }
            set { _pubnumMax = value; }
        }
        private int _pubnumTongbao;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"pubnumTongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pubnumTongbao
        {
            get { return _pubnumTongbao; }
            set { _pubnumTongbao = value; }
        }
        private int _freeAddpubnum;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"freeAddpubnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int freeAddpubnum
        {
            get { return _freeAddpubnum; }
            set { _freeAddpubnum = value; }
        }
        private readonly List<int> _pubid = new List<int>();
        /// <summary>
        /// Packed under tag 7, so the block key is 0x3A followed by the byte length and the
        /// concatenated varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"pubid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public List<int> pubid
        {
            get { return _pubid; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
