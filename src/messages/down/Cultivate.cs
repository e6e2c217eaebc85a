/*
 * Declares five protobuf-net message contracts. One is empty, three carry an updated CaptainInfo
 * together with two long balances and an UpdateShip, and one carries only the captain. Each class
 * serializes on its own. They share no state and no base type, only the same pattern of optional
 * tagged fields plus an extension store for unknown tags. Tag numbers are fixed per class and need
 * not match between classes, so a field with the same name can sit under different tags in
 * different messages.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

#endregion

namespace messages.down
{
    /// <summary>
    /// Declares no fields, so an instance writes zero bytes unless unknown fields were captured
    /// while reading. It still round-trips anything it receives through its extension object.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"Fire")]
    public class Fire : IExtensible
    {
        #region IExtensible Members

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Unlike CaptainUpgrade and CaptainExcite, this contract adds a list of UpdateItem at tag 4,
    /// which pushes updateShip to tag 5. The shared property names therefore do not imply shared
    /// tag numbers.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"CaptainDemote")]
    public class CaptainDemote : IExtensible
    {
        private CaptainInfo _updateCaptain;
        /// <summary>
        /// Getter-only and pre-created, so it is empty rather than null when nothing arrives.
        /// Reading into an instance that already has items appends the new entries.
        /// </summary>
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();

        //货币
        private long _feiqian;
        /// <summary>
        /// Like feiqian, this uses varint encoding. Small non-negative balances take one or two
        /// bytes, while a negative long takes ten.
        /// </summary>
        private long _tongbao;
        private UpdateShip _updateShip;

        /// <summary>
        /// Written as a length-delimited embedded message. When it is null, which equals the
        /// DefaultValue, it is omitted, and after a read with no tag 1 it stays null, so callers
        /// must check before use.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "updateCaptain", DataFormat = DataFormat.Default)]
        [DefaultValue(default(CaptainInfo))]
        public CaptainInfo updateCaptain
        {
            get { return _updateCaptain; }
            set { _updateCaptain = value; }
        }


        /// <summary>
        /// Tag 2 here, whereas AutoRefreshPub sends feiqian under tag 1. A balance of 0 is not
        /// written, so the receiver cannot tell "zero" from "not sent".
        /// </summary>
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

        /// <summary>
        /// Not packed, because UpdateItem is a message type. Each element is written as its own
        /// tag-4 entry in list order.
        /// </summary>
        [ProtoMember(4, Name = "updateItem", DataFormat = DataFormat.Default)]
        public List<UpdateItem> updateItem
        {
            get { return _updateItem; }
        }

        /// <summary>
        /// Optional embedded message. A null value is skipped, so any code reading it after
        /// deserialization gets null whenever the sender left it out.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = "updateShip", DataFormat = DataFormat.Default)]
        [DefaultValue(default(UpdateShip))]
        public UpdateShip updateShip
        {
            get { return _updateShip; }
            set { _updateShip = value; }
        }

        #region IExtensible Members

        /// <summary>
        /// Same per-instance extension store as in the other contracts, created lazily on first
        /// request.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    /// <summary>
    /// Same fields and tags as CaptainExcite: captain at 1, two balances at 2 and 3, ship at 4. It
    /// has no item list.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"CaptainUpgrade")]
    public class CaptainUpgrade : IExtensible
    {
        private CaptainInfo _updateCaptain;

        //货币
        private long _feiqian;
        private long _tongbao;
        private UpdateShip _updateShip;

        /// <summary>
        /// Null by default and omitted when null. A received message without tag 1 leaves this
        /// null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "updateCaptain", DataFormat = DataFormat.Default)]
        [DefaultValue(default(CaptainInfo))]
        public CaptainInfo updateCaptain
        {
            get { return _updateCaptain; }
            set { _updateCaptain = value; }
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

        [ProtoMember(4, IsRequired = false, Name = "updateShip", DataFormat = DataFormat.Default)]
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
    /// Field for field identical to CaptainUpgrade. The two differ only in their contract name,
    /// which does not appear in the binary encoding.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"CaptainExcite")]
    public class CaptainExcite : IExtensible
    {
        private CaptainInfo _updateCaptain;

        //货币
        private long _feiqian;
        private long _tongbao;
        private UpdateShip _updateShip;

        [ProtoMember(1, IsRequired = false, Name = "updateCaptain", DataFormat = DataFormat.Default)]
        [DefaultValue(default(CaptainInfo))]
        public CaptainInfo updateCaptain
        {
            get { return _updateCaptain; }
            set { _updateCaptain = value; }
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

        [ProtoMember(4, IsRequired = false, Name = "updateShip", DataFormat = DataFormat.Default)]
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
    /// Carries only an updated CaptainInfo at tag 1. An empty message therefore deserializes to an
    /// instance whose captain is null.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"CaptainExciteDetail")]
    public class CaptainExciteDetail : IExtensible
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
}
