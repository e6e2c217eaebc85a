/*
 * Holds the protobuf-net record of one captain, used as the element type of the updateCaptain
 * lists in the task and achievement replies. It carries three ids, display strings, progress and
 * stat bonuses, a packed list of kungfu ids, and a breakdown of stat gains per level:
 * upgradeDetail holds one UpgradeDetail per level, and each of those holds UpgradeData entries of
 * a type and an amount. Every scalar is optional and its default is never written, so a missing
 * field and a default value decode alike.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// One hired captain. captainid names this captain, id its row in the commando table and shipid
    /// the ship it commands (0 when idle).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CaptainInfo")]
    [global::System.Serializable]
    public class CaptainInfo : global::ProtoBuf.IExtensible
    {
        private int _captainid;
        /// <summary>
        /// Varint field 1, like every int here: small positive ids take one or two bytes, while a
        /// negative one takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"captainid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int captainid
        {
            get { return _captainid; }
            set { _captainid = value; }
        }

        private int _id;
        /// <summary>
        /// Both ids are plain ints, and nothing here links them; a 0 in either means the field was
        /// absent or was sent as zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _shipid;
        /// <summary>
        /// Because 0 is both the idle value and the unsent default, an idle captain's record
        /// carries no bytes for field 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shipid
        {
            get { return _shipid; }
            set { _shipid = value; }
        }

        private string _name = "";
        /// <summary>
        /// Initialized to empty, so an unnamed record never yields null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _resid = "";
        /// <summary>
        /// String field 5, with the same empty default as name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string resid
        {
            get { return _resid; }
            set { _resid = value; }
        }

        private int _level;
        /// <summary>
        /// Level and exp arrive as independent fields 6 and 7; nothing here checks that exp suits
        /// the level.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _exp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        private int _quality;
        /// <summary>
        /// Field 8 is a bare int, and its range is not checked in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        private int _capacity;
        /// <summary>
        /// Field 9, an int that defaults to zero when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        private readonly global::System.Collections.Generic.List<int> _kungfulist = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Packed: every id goes into one length-delimited field 10, so ids 1, 2 and 300 take 1 + 1
        /// + 2 = 4 payload bytes after the tag and length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"kungfulist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> kungfulist
        {
            get { return _kungfulist; }
        }

        private int _lifeAdd;
        /// <summary>
        /// Fields 11 to 14 each hold one bonus as an int; all four default to zero, and a negative
        /// bonus would still decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"lifeAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lifeAdd
        {
            get { return _lifeAdd; }
            set { _lifeAdd = value; }
        }

        private int _attackAdd;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"attackAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int attackAdd
        {
            get { return _attackAdd; }
            set { _attackAdd = value; }
        }

        private int _defenseAdd;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"defenseAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int defenseAdd
        {
            get { return _defenseAdd; }
            set { _defenseAdd = value; }
        }

        private int _aSpdAdd;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"aSpdAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int aSpdAdd
        {
            get { return _aSpdAdd; }
            set { _aSpdAdd = value; }
        }

        private int _exciteNum;
        /// <summary>
        /// Field 15, an int count that reads as zero when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"exciteNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exciteNum
        {
            get { return _exciteNum; }
            set { _exciteNum = value; }
        }

        private readonly global::System.Collections.Generic.List<CaptainInfo.UpgradeDetail> _upgradeDetail = new global::System.Collections.Generic.List<CaptainInfo.UpgradeDetail>();
        /// <summary>
        /// Entries are appended in wire order into this get-only list; neither sorting nor one
        /// entry per level is enforced here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"upgradeDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CaptainInfo.UpgradeDetail> upgradeDetail
        {
            get { return _upgradeDetail; }
        }

        private bool _upgradeLimited;
        /// <summary>
        /// A bool is a one-byte varint on the wire; false is the default and is left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"upgradeLimited", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool upgradeLimited
        {
            get { return _upgradeLimited; }
            set { _upgradeLimited = value; }
        }

        /// <summary>
        /// The stat gains of one level-up.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"UpgradeDetail")]
        [global::System.Serializable]
        public class UpgradeDetail : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The level these gains belong to; for example, level 5 with two detail entries lists
            /// two stat gains for that level-up.
            /// </summary>
            private int _level;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }

            private readonly global::System.Collections.Generic.List<CaptainInfo.UpgradeData> _detail = new global::System.Collections.Generic.List<CaptainInfo.UpgradeData>();
            /// <summary>
            /// Refers to the sibling nested type through CaptainInfo, since UpgradeData is declared
            /// beside UpgradeDetail, not inside it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<CaptainInfo.UpgradeData> detail
            {
                get { return _detail; }
            }
            /// <summary>
            /// The unknown fields of each nested record are kept in that record's own store.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// One stat gain: type 1 durability, 2 attack, 3 defence, 4 speed.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"UpgradeData")]
        [global::System.Serializable]
        public class UpgradeData : global::ProtoBuf.IExtensible
        {
            private int _type;
            /// <summary>
            /// The range 1 to 4 is not checked here; any other value decodes without error.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }

            private int _add;
            /// <summary>
            /// Amount of the gain for that type; for example, type 2 with add 15 is a gain of 15
            /// attack.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int add
            {
                get { return _add; }
                set { _add = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// The outer record's store for unknown fields, separate from the stores of the nested
        /// records.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
