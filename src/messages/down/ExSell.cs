/*
 * Carries honor, role level, three 64-bit amounts, two counts, a SellInfo update list and a grade
 * for protobuf-net. Every scalar defaults to 0 and is left off the wire when it equals 0. A reader
 * therefore gets 0 for any field a sender did not set. The counts snum and snumTongbao sit at tags
 * 6 and 7 here, not at tags 1 and 2 as in ExEnter, so their tag numbers must be kept when either
 * message changes.
 */
namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExSell")]
    public class ExSell : global::ProtoBuf.IExtensible
    {
        public ExSell() {}
        
        /// <summary>
        /// Tag 1, an int varint. A negative value is sign-extended and costs ten bytes on the wire.
        /// </summary>
        private int _honor;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int honor
        {
            get { return _honor; }
            set { _honor = value; }
        }
        /// <summary>
        /// Tag 2. Absent and zero read back identically.
        /// </summary>
        private int _roleLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }
        /// <summary>
        /// Tags 3 to 5 are 64-bit. They hold values above 2,147,483,647, which the int fields in
        /// this class cannot.
        /// </summary>
        private long _money;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }
        private long _feiqian;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }
        private long _tongbao;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }
        /// <summary>
        /// Tag 6. The name matches ExEnter's tag-1 field, but the tag number differs, so the two
        /// messages must not be decoded as each other.
        /// </summary>
        private int _snum;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"snum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int snum
        {
            get { return _snum; }
            set { _snum = value; }
        }
        /// <summary>
        /// Tag 7, the partner count of snum under the same zero-default rule.
        /// </summary>
        private int _snumTongbao;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"snumTongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int snumTongbao
        {
            get { return _snumTongbao; }
            set { _snumTongbao = value; }
        }
        /// <summary>
        /// The repeated tag-8 SellInfo entries are appended through the getter. The list stays
        /// empty, not null, if none arrive.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SellInfo> _updateShip = new global::System.Collections.Generic.List<SellInfo>();
        [global::ProtoBuf.ProtoMember(8, Name=@"updateShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SellInfo> updateShip
        {
            get { return _updateShip; }
        }
      
        /// <summary>
        /// Tag 9, the highest declared tag. Anything numbered above it is kept in the extension
        /// object.
        /// </summary>
        private int _grade;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int grade
        {
            get { return _grade; }
            set { _grade = value; }
        }
        /// <summary>
        /// Created only on demand, it keeps undeclared fields so they are written back on the next
        /// encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
