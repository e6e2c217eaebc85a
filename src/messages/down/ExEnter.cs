/*
 * Carries two counts, snum and snumTongbao, a SellInfo list, a BuyInfo list and a remaining-time
 * value for protobuf-net. The two counts are 32-bit varints that default to 0 and are not written
 * when 0. Both lists are created empty and only appended to during decoding. A message with no
 * entries still leaves non-null, empty lists.
 */
namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExEnter")]
    public class ExEnter : global::ProtoBuf.IExtensible
    {
        public ExEnter() {}
        
        /// <summary>
        /// Tag 1, a varint. ExSell carries a field with the same name at tag 6, so the two messages
        /// do not share a wire layout for it.
        /// </summary>
        private int _snum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"snum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int snum
        {
            get { return _snum; }
            set { _snum = value; }
        }
        /// <summary>
        /// Tag 2. A value of 0 is omitted, and a missing tag reads back as 0.
        /// </summary>
        private int _snumTongbao;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"snumTongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int snumTongbao
        {
            get { return _snumTongbao; }
            set { _snumTongbao = value; }
        }
        /// <summary>
        /// Each repeated tag-3 entry is decoded into one SellInfo and appended through the getter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SellInfo> _shipList = new global::System.Collections.Generic.List<SellInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"shipList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SellInfo> shipList
        {
            get { return _shipList; }
        }
      
        /// <summary>
        /// Each repeated tag-4 entry becomes one BuyInfo, kept in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuyInfo> _buyList = new global::System.Collections.Generic.List<BuyInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"buyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BuyInfo> buyList
        {
            get { return _buyList; }
        }
      
        /// <summary>
        /// Tag 5. It defaults to 0 like the other scalars, so a zero value takes no bytes on the
        /// wire.
        /// </summary>
        private int _lefttime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lefttime
        {
            get { return _lefttime; }
            set { _lefttime = value; }
        }
        /// <summary>
        /// Holds undeclared tags, for example anything numbered 6 or above, for re-encoding.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
