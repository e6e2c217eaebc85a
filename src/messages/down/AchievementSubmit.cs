/*
 * Holds the protobuf-net form of the achievement turn-in reply. Scalars are optional: a value
 * equal to its DefaultValue is not written, so a zero total and a missing one decode alike. The
 * three lists are get-only; the deserializer appends into them, so they are never null.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to AchievementSubmit: the achievement turned in and the rewarded totals.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AchievementSubmit")]
    [global::System.Serializable]
    public class AchievementSubmit : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stays null when field 1 is missing, so readers must check it before use.
        /// </summary>
        private TaskInfo _updateAchievement = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"updateAchievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TaskInfo updateAchievement
        {
            get { return _updateAchievement; }
            set { _updateAchievement = value; }
        }

        private int _honor;
        /// <summary>
        /// TwosComplement is a plain varint: honor 300 takes two bytes, while any negative value
        /// would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int honor
        {
            get { return _honor; }
            set { _honor = value; }
        }

        private int _roleLevel;
        /// <summary>
        /// Field 3; when it is omitted it reads as 0, not as the player's previous level.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }

        private long _money;
        /// <summary>
        /// Long, so totals beyond int.MaxValue decode without overflow; the varint grows to at most
        /// ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }

        private long _feiqian;
        /// <summary>
        /// Field 5, a second long total that follows the same default and encoding rules as money.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        /// <summary>
        /// Repeated field 6; each UpdateItem on the wire is appended here in order, and if none is
        /// sent the list stays empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UpdateItem> _updateItem = new global::System.Collections.Generic.List<UpdateItem>();
        [global::ProtoBuf.ProtoMember(6, Name=@"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UpdateItem> updateItem
        {
            get { return _updateItem; }
        }

        private readonly global::System.Collections.Generic.List<UpdateShip> _updateShip = new global::System.Collections.Generic.List<UpdateShip>();
        /// <summary>
        /// Field 7; each UpdateShip is a separate length-delimited record, since repeated messages
        /// cannot be packed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"updateShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UpdateShip> updateShip
        {
            get { return _updateShip; }
        }

        private readonly global::System.Collections.Generic.List<CaptainInfo> _updateCaptain = new global::System.Collections.Generic.List<CaptainInfo>();
        /// <summary>
        /// Field 8 carries whole CaptainInfo records, each decoded through that type's own
        /// contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"updateCaptain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CaptainInfo> updateCaptain
        {
            get { return _updateCaptain; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
