/*
 * Declares five protobuf-net contracts. The mix of fields varies: most report an updated
 * CaptainInfo, some add UpdateItem lists, a money amount, two balances or an UpdateShip, and
 * BuyDirect sends only items and balances. The classes share no state. Each defines its own tag
 * numbering, and any optional field left at zero or null is omitted and reads back as that
 * default.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

#endregion

namespace messages.down
{
    /// <summary>
    /// Carries the most fields of these contracts: captain 1, items 2, money 3, two balances 4 and
    /// 5, and ship 6.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"UpStar")]
    public class UpStar : IExtensible
    {
        private CaptainInfo _updateCaptain;
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();

        private long _money;

        //货币
        private long _feiqian;
        private long _tongbao;
        private UpdateShip _updateShip;

        /// <summary>
        /// Embedded message. It is null unless set or received, and a null value is skipped when
        /// writing.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "updateCaptain", DataFormat = DataFormat.Default)]
        [DefaultValue(default(CaptainInfo))]
        public CaptainInfo updateCaptain
        {
            get { return _updateCaptain; }
            set { _updateCaptain = value; }
        }

        /// <summary>
        /// The list is created once and never replaced. Deserializing into a reused instance adds
        /// to the items it already holds.
        /// </summary>
        [ProtoMember(2, Name = "updateItem", DataFormat = DataFormat.Default)]
        public List<UpdateItem> updateItem
        {
            get { return _updateItem; }
        }

        /// <summary>
        /// Sent as a varint at tag 3. A zero amount is not transmitted.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "money", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }

        /// <summary>
        /// Tag 4 here, while CaptainDemote uses 2 and Hire uses 3 for the same name. Code that
        /// decodes raw bytes must go by the class.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = "feiqian", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "tongbao", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }

        /// <summary>
        /// Optional embedded UpdateShip at tag 6. It is omitted when null.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = "updateShip", DataFormat = DataFormat.Default)]
        [DefaultValue(default(UpdateShip))]
        public UpdateShip updateShip
        {
            get { return _updateShip; }
            set { _updateShip = value; }
        }


        #region IExtensible Members

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }


    /// <summary>
    /// Has no captain field. Items come first at tag 1, then the two balances at 2 and 3.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"BuyDirect")]
    public class BuyDirect : IExtensible
    {
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();

        //货币
        private long _feiqian;
        private long _tongbao;

        /// <summary>
        /// Each UpdateItem is written under its own tag-1 key. An empty list writes nothing.
        /// </summary>
        [ProtoMember(1, Name = "updateItem", DataFormat = DataFormat.Default)]
        public List<UpdateItem> updateItem
        {
            get { return _updateItem; }
        }

        [ProtoMember(2, IsRequired = false, Name = "feiqian", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "tongbao", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }

        #region IExtensible Members

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Same first three tags as UpKungfu: captain, items, money. It has no balances and no ship.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"Study")]
    public class Study : IExtensible
    {
        private CaptainInfo _updateCaptain;
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();

        private long _money;

        [ProtoMember(1, IsRequired = false, Name = "updateCaptain", DataFormat = DataFormat.Default)]
        [DefaultValue(default(CaptainInfo))]
        public CaptainInfo updateCaptain
        {
            get { return _updateCaptain; }
            set { _updateCaptain = value; }
        }

        [ProtoMember(2, Name = "updateItem", DataFormat = DataFormat.Default)]
        public List<UpdateItem> updateItem
        {
            get { return _updateItem; }
        }

        /// <summary>
        /// Zero is the default and is omitted, so a reader cannot tell a zero cost from an absent
        /// one.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "money", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }

        #region IExtensible Members

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Only a captain at tag 1. Deserializing an empty payload yields an instance whose
    /// updateCaptain is null.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"Annul")]
    public class Annul : IExtensible
    {
        private CaptainInfo _updateCaptain;

        [ProtoMember(1, IsRequired = false, Name = "updateCaptain", DataFormat = DataFormat.Default)]
        [DefaultValue(default(CaptainInfo))]
        public CaptainInfo updateCaptain
        {
            get { return _updateCaptain; }
            set { _updateCaptain = value; }
        }

        #region IExtensible Members

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Wire layout identical to Study. Only the contract name differs, and that name is not part of
    /// the encoding.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"UpKungfu")]
    public class UpKungfu : IExtensible
    {
        private CaptainInfo _updateCaptain;
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();

        private long _money;

        [ProtoMember(1, IsRequired = false, Name = "updateCaptain", DataFormat = DataFormat.Default)]
        [DefaultValue(default(CaptainInfo))]
        public CaptainInfo updateCaptain
        {
            get { return _updateCaptain; }
            set { _updateCaptain = value; }
        }

        [ProtoMember(2, Name = "updateItem", DataFormat = DataFormat.Default)]
        public List<UpdateItem> updateItem
        {
            get { return _updateItem; }
        }

        /// <summary>
        /// A long sent as a varint. A negative amount costs ten bytes on the wire.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "money", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }

        #region IExtensible Members

        private IExtension extensionObject;

        /// <summary>
        /// Creates the extension object on demand when createIfMissing is true. This lets unknown
        /// tags received here be written back out unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }
}
