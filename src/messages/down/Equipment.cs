/*
 * Declares four protobuf-net contracts that each report a ShipDetail and a list of UpdateItem. The
 * unequip variants also name freed captain ids, as a single int in one and a packed list in the
 * other. Each contract is independent and the accessors only pass values through. What ties the
 * classes together is that the tags are fixed per class, so inserting a field shifts the tags of
 * the fields after it in that class only.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

#endregion

namespace messages.down
{
    /// <summary>
    /// Ship at tag 1 and items at tag 2. The layout matches EquipAll exactly.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"Equip")]
    public class Equip : IExtensible
    {
        private ShipDetail _updateShip;
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();

        /// <summary>
        /// Uses ShipDetail, whereas the Cultivate contracts use UpdateShip. It is null and omitted
        /// unless set.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "updateShip", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ShipDetail))]
        public ShipDetail updateShip
        {
            get { return _updateShip; }
            set { _updateShip = value; }
        }

        /// <summary>
        /// Each UpdateItem is written as a separate tag-2 entry. The list exists from construction,
        /// so it is empty rather than null when none arrive.
        /// </summary>
        [ProtoMember(2, Name = "updateItem", DataFormat = DataFormat.Default)]
        public List<UpdateItem> updateItem
        {
            get { return _updateItem; }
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
    /// Adds idleCaptain at tag 2, so updateItem moves to tag 3, unlike in Equip.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"Unequip")]
    public class Unequip : IExtensible
    {
        private ShipDetail _updateShip;
        private int _idleCaptain;
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();

        [ProtoMember(1, IsRequired = false, Name = "updateShip", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ShipDetail))]
        public ShipDetail updateShip
        {
            get { return _updateShip; }
            set { _updateShip = value; }
        }

        /// <summary>
        /// A single id sent as a varint. The value 0 equals the default and is not written, so a
        /// receiver sees 0 both when it was sent as zero and when it was left out.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "idleCaptain", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int idleCaptain
        {
            get { return _idleCaptain; }
            set { _idleCaptain = value; }
        }

        [ProtoMember(3, Name = "updateItem", DataFormat = DataFormat.Default)]
        public List<UpdateItem> updateItem
        {
            get { return _updateItem; }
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
    /// Tag layout identical to Equip, so the two encode the same data to the same bytes.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EquipAll")]
    public class EquipAll : IExtensible
    {
        private ShipDetail _updateShip;
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();

        [ProtoMember(1, IsRequired = false, Name = "updateShip", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ShipDetail))]
        public ShipDetail updateShip
        {
            get { return _updateShip; }
            set { _updateShip = value; }
        }

        [ProtoMember(2, Name = "updateItem", DataFormat = DataFormat.Default)]
        public List<UpdateItem> updateItem
        {
            get { return _updateItem; }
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
    /// Replaces Unequip's single idleCaptain with a packed list at tag 2. updateItem stays at tag
    /// 3.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"UnequipAll")]
    public class UnequipAll : IExtensible
    {
        private ShipDetail _updateShip;
        private readonly List<int> _idleCaptainlist = new List<int>();
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();

        [ProtoMember(1, IsRequired = false, Name = "updateShip", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ShipDetail))]
        public ShipDetail updateShip
        {
            get { return _updateShip; }
            set { _updateShip = value; }
        }

        /// <summary>
        /// Packed, so every id shares one key and one length prefix. Two ids of 5 and 9 become key
        /// byte 18, length 2, then 05 and 09.
        /// </summary>
        [ProtoMember(2, Name = "idleCaptainlist", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> idleCaptainlist
        {
            get { return _idleCaptainlist; }
        }

        [ProtoMember(3, Name = "updateItem", DataFormat = DataFormat.Default)]
        public List<UpdateItem> updateItem
        {
            get { return _updateItem; }
        }

        #region IExtensible Members

        /// <summary>
        /// Holds unknown tags for this instance so that re-serializing keeps them.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }
}
