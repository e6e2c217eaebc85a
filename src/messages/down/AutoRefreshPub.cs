/*
 * Defines the AutoRefreshPub protobuf-net message. It has six optional integer values, a packed
 * list of ids and a count, plus a store for unknown fields. The attributes drive serialization:
 * each field's place on the wire comes from its tag number, not from the property name or the
 * order of declaration, and the accessors only pass values through.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

#endregion

namespace messages.down
{
    [global::System.Serializable, ProtoContract(Name = @"AutoRefreshPub")]
    public class AutoRefreshPub : IExtensible
    {
        private long _feiqian;
        private long _tongbao;
        private int _pubnum;
        private int _pubnumMax;
        private int _pubnumTongbao;
        /// <summary>
        /// The explicit initializer gives the same zero as the other fields. Zero equals the
        /// DefaultValue, so a value left untouched is not written at all.
        /// </summary>
        private int _freeAddpubnum = default(int);
        private int _count;

        /// <summary>
        /// Readonly, behind a getter-only property, so it is never null. While reading,
        /// protobuf-net adds to this existing list, so deserializing into an instance that already
        /// holds ids appends to them.
        /// </summary>
        private readonly List<int> _pubid = new List<int>();

        [ProtoMember(1, IsRequired = false, Name = "feiqian", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "tongbao", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "pubnum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pubnum
        {
            get { return _pubnum; }
            set { _pubnum = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "pubnumMax", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pubnumMax
        {
            get { return _pubnumMax; }
            set { _pubnumMax = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "pubnumTongbao", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pubnumTongbao
        {
            get { return _pubnumTongbao; }
            set { _pubnumTongbao = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = "freeAddpubnum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int freeAddpubnum
        {
            get { return _freeAddpubnum; }
            set { _freeAddpubnum = value; }
        }

        /// <summary>
        /// Packed means all ids go in one length-delimited block under tag 7. For ids 1, 2 and 3
        /// that is key byte 58, length 3, then one varint byte per id, instead of three separately
        /// keyed entries.
        /// </summary>
        [ProtoMember(7, Name = "pubid", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> pubid
        {
            get { return _pubid; }
        }

        [ProtoMember(8, IsRequired = false, Name = "count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

        #region IExtensible Members

        /// <summary>
        /// Keeps fields whose tags this contract does not declare, so they survive a
        /// read-then-write round trip. It is created only when protobuf-net asks for it with
        /// createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }
}
