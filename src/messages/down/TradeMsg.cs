/*
 * Declares protobuf-net messages for a shop: ShopTab and ShopGoods describe single tabs and goods,
 * ShopEnter carries lists of both, and ShopBuy returns three long balances together with item
 * updates and one changed ShopGoods. ShopGoods appears both as a repeated element in ShopEnter and
 * as a single optional field in ShopBuy, with the same tags in both places. Scalars equal to their
 * DefaultValue are not written, and a null updateGoods is left out.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
    /// <summary>
    /// A small record with an int id and two strings; both strings start as empty so they are never
    /// null after construction.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"ShopTab")]
    public class ShopTab : global::ProtoBuf.IExtensible
    {
        public ShopTab() { }

        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name = "";
        /// <summary>
        /// An empty name equals the DefaultValue and is not sent, so the receiver keeps its own
        /// initial empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _intro = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string intro
        {
            get { return _intro; }
            set { _intro = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoBuf.ProtoContract(Name = @"ShopGoods")]
    public class ShopGoods : global::ProtoBuf.IExtensible
    {
        public ShopGoods() { }

        /// <summary>
        /// All ten ShopGoods fields are optional, so a record can arrive with any subset of them
        /// and the rest stay zero.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _tab;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tab", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tab
        {
            get { return _tab; }
            set { _tab = value; }
        }

        private float _proportion;
        /// <summary>
        /// FixedSize makes the float use wire type 5 with four little-endian bytes: 0.5f writes 1D
        /// 00 00 00 3F, five bytes in total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"proportion", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float proportion
        {
            get { return _proportion; }
            set { _proportion = value; }
        }

        private int _lefttime;
        /// <summary>
        /// A plain varint int; this class does not attach a unit to it or count it down.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lefttime
        {
            get { return _lefttime; }
            set { _lefttime = value; }
        }

        private int _itemsn;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"itemsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemsn
        {
            get { return _itemsn; }
            set { _itemsn = value; }
        }

        private int _price;
        /// <summary>
        /// price and currency are separate ints; the class does not link them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }

        private int _currency;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        private int _max;
        /// <summary>
        /// max and num are independent fields, and nothing here keeps num at or below max.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max
        {
            get { return _max; }
            set { _max = value; }
        }

        private int _num;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        private int _order;
        /// <summary>
        /// order is only carried here; no sorting by it happens in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int order
        {
            get { return _order; }
            set { _order = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoBuf.ProtoContract(Name = @"ShopEnter")]
    public class ShopEnter : global::ProtoBuf.IExtensible
    {
        public ShopEnter() { }

        /// <summary>
        /// Both lists are get-only and are filled by appending one record per tag; an empty list
        /// writes no bytes.
        /// </summary>
        private readonly List<ShopTab> _tablist = new List<ShopTab>();
        [global::ProtoBuf.ProtoMember(1, Name = @"tablist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ShopTab> tablist { get { return _tablist; } }

        private readonly List<ShopGoods> _goodslist = new List<ShopGoods>();
        /// <summary>
        /// Tag 2 records are decoded as ShopGoods and added in the order they appear on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"goodslist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ShopGoods> goodslist { get { return _goodslist; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoBuf.ProtoContract(Name = @"ShopBuy")]
    public class ShopBuy : global::ProtoBuf.IExtensible
    {
        public ShopBuy() { }

        private long _money;
        /// <summary>
        /// Three long balances under tags 1 to 3; any one equal to zero is left out, so a receiver
        /// cannot tell zero from unsent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }

        private long _feiqian;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        private long _tongbao;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();
        /// <summary>
        /// Repeated UpdateItem records are appended to this list on read, one per tag-4 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UpdateItem> updateItem { get { return _updateItem; } }

        private ShopGoods _updateGoods;
        /// <summary>
        /// Null matches the DefaultValue and is not written, so a reply can leave out a changed
        /// goods record entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"updateGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopGoods updateGoods
        {
            get { return _updateGoods; }
            set { _updateGoods = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
