/*
 * Carries three 64-bit amounts, a list of unlocked ints and a BuyInfo update list for
 * protobuf-net. The int list is packed, unlike the other repeated fields in these messages. That
 * changes its wire layout but not how the list is read in code. All scalars default to 0 and are
 * omitted when zero.
 */
namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExUnlock")]
    public class ExUnlock : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless so protobuf-net can construct the object before filling fields.
        /// </summary>
        public ExUnlock() {}
        
        /// <summary>
        /// Tag 1, a 64-bit varint. 0 is not written, and a missing tag leaves 0.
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
        /// Tag 2, with the same encoding and default as money.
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
        /// Tag 3, with the same encoding and default as money.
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
        /// Packed, so all values go under one tag 4 with a single length prefix. For example, the
        /// ids 1, 2 and 3 take 5 bytes (one tag byte, one length byte and three value bytes)
        /// instead of the 6 needed with one tag per value. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _openGoods = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"openGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> openGoods
        {
            get { return _openGoods; }
        }
      
        /// <summary>
        /// The repeated tag-5 BuyInfo entries, appended in arrival order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuyInfo> _updateBuy = new global::System.Collections.Generic.List<BuyInfo>();
        [global::ProtoBuf.ProtoMember(5, Name=@"updateBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BuyInfo> updateBuy
        {
            get { return _updateBuy; }
        }
      
        /// <summary>
        /// Lazily holds undeclared tags so they are preserved on re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
