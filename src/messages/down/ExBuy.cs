/*
 * Carries three 64-bit amounts named money, feiqian and tongbao, plus two update lists of SellInfo
 * and BuyInfo entries, for protobuf-net. Each amount is encoded as a varint and skipped when it is
 * 0. A reader cannot tell a zero amount from one that was never sent. The lists are read-only and
 * fill as repeated entries arrive.
 */
namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExBuy")]
    public class ExBuy : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The serializer needs a parameterless constructor to create an instance before it sets
        /// fields.
        /// </summary>
        public ExBuy() {}
        
        /// <summary>
        /// Stored as a long, so values beyond the int range, such as 3,000,000,000, survive the
        /// round trip. The wire cost grows with the size of the value.
        /// </summary>
        private long _money;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }
        /// <summary>
        /// Tag 2, with the same varint and default-zero rules as money.
        /// </summary>
        private long _feiqian;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }
        /// <summary>
        /// Tag 3. Like the other two amounts, 0 is both the default and the value read when the tag
        /// is missing.
        /// </summary>
        private long _tongbao;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }
        /// <summary>
        /// Collects the repeated tag-4 SellInfo entries in arrival order. It stays empty if none
        /// are sent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SellInfo> _updateShip = new global::System.Collections.Generic.List<SellInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"updateShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SellInfo> updateShip
        {
            get { return _updateShip; }
        }
      
        /// <summary>
        /// Collects the repeated tag-5 BuyInfo entries in arrival order. It stays empty if none are
        /// sent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuyInfo> _updateBuy = new global::System.Collections.Generic.List<BuyInfo>();
        [global::ProtoBuf.ProtoMember(5, Name=@"updateBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BuyInfo> updateBuy
        {
            get { return _updateBuy; }
        }
      
        /// <summary>
        /// Lazily created store for undeclared tags. Unknown fields are kept here rather than
        /// dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
