/*
 * Carries a list of UpdateItem entries and one 64-bit money value for protobuf-net. Each
 * UpdateItem keeps its own stock, item and count fields. The list starts empty and fills as
 * repeated tag-1 entries arrive.
 */
namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Recycle")]
    public class Recycle : global::ProtoBuf.IExtensible
    {
        public Recycle() {}
        
        /// <summary>
        /// Each repeated tag-1 entry is decoded into a new UpdateItem and appended through the
        /// getter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UpdateItem> _updateItem = new global::System.Collections.Generic.List<UpdateItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UpdateItem> updateItem
        {
            get { return _updateItem; }
        }
      
        /// <summary>
        /// Tag 2, a 64-bit varint. 0 is both the default and the value read when the tag is
        /// missing.
        /// </summary>
        private long _money;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }
        /// <summary>
        /// Keeps any undeclared tags for re-encoding.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
