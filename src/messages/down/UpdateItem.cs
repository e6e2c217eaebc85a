/*
 * Describes one item entry with a stock id, an item number, a count, an optional nested Strength,
 * a 64-bit saveCurrent value and a ship id, all filled by protobuf-net. The data property is not
 * serialized. It looks up item details from managers.data.ItemData by itemsn on first read and
 * caches the result. So data must be read only after itemsn has been set by decoding or by a
 * caller.
 */
using System;
using UnityEngine;

namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateItem")]
    public class UpdateItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless so protobuf-net can create the object before assigning tags 1 to 6.
        /// </summary>
        public UpdateItem() {}
        
        /// <summary>
        /// Has no ProtoMember attribute, so it is never written to or read from the wire.
        /// </summary>
        private protobufdata.Param.Item _data = null;
        public protobufdata.Param.Item data
        {
            get
            {
                // A null from GetItem is not cached, so each later read retries the lookup. A
                // non-null result is kept, and later changes to itemsn do not refresh it.
                if (_data == null)
                {
                    // Uses the current itemsn. If data is read before itemsn is assigned, the
                    // lookup runs with 0.
                    _data = managers.data.ItemData.GetItem(itemsn);
                }

                return _data;
            }
        }
        
        private int _stockId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stockId
        {
            get { return _stockId; }
            set { _stockId = value; }
        }
        /// <summary>
        /// Tag 2, the key the data property passes to GetItem.
        /// </summary>
        private int _itemsn;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemsn
        {
            get { return _itemsn; }
            set { _itemsn = value; }
        }
        /// <summary>
        /// Tag 3. A count of 0 is not written, and a missing tag reads back as 0.
        /// </summary>
        private int _count;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Nested message at tag 4. It stays null when absent, so callers must check before
        /// touching its fields.
        /// </summary>
        private Strength _strength = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strength", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Strength strength
        {
            get { return _strength; }
            set { _strength = value; }
        }
        /// <summary>
        /// Tag 5, a 64-bit varint that defaults to 0.
        /// </summary>
        private long _saveCurrent;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"saveCurrent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long saveCurrent
        {
            get { return _saveCurrent; }
            set { _saveCurrent = value; }
        }
        /// <summary>
        /// Tag 6. Zero is omitted, and an absent tag also reads as 0.
        /// </summary>
        private int _shipid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int shipid
        {
            get { return _shipid; }
            set { _shipid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
