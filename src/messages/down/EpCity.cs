/*
 * Carries a list of BuyInfo entries and a remaining-time value for protobuf-net. The list starts
 * empty and lefttime starts at 0. A message with no entries therefore decodes to an empty list,
 * never to null.
 */
namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpCity")]
    public class EpCity : global::ProtoBuf.IExtensible
    {
        public EpCity() {}
        
        /// <summary>
        /// Each repeated tag-1 entry adds one BuyInfo through the getter, in arrival order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuyInfo> _buyList = new global::System.Collections.Generic.List<BuyInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"buyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BuyInfo> buyList
        {
            get { return _buyList; }
        }
      
        /// <summary>
        /// Tag 2, a varint. A value of 0 is omitted when writing, and an absent tag leaves 0 in
        /// place.
        /// </summary>
        private int _lefttime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lefttime
        {
            get { return _lefttime; }
            set { _lefttime = value; }
        }
        /// <summary>
        /// Holds any tags beyond 1 and 2 that arrive, so they can be written back out unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
