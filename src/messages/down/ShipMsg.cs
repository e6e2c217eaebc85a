/*
 * Declares protobuf-net messages for ship state: UpdateShip carries one ship's stats, Upgrade
 * wraps a single UpdateShip together with two long amounts, and UseShipExp carries lists of
 * UpdateShip and UpdateItem. The same UpdateShip contract is nested as an optional single field in
 * one message and as a repeated field in the other, so its tags stay the same wherever it appears.
 * Scalars equal to their DefaultValue are left out of the output.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"UpdateShip")]
    public class UpdateShip : global::ProtoBuf.IExtensible
    {
	    /// <summary>
	    /// The deserializer creates each instance through this parameterless constructor and then
	    /// assigns the decoded members.
	    /// </summary>
	    public UpdateShip() 
	    {
            
	    }
        
        private int _shipid;
        /// <summary>
        /// The key for tags 1 to 15 fits in one byte, so shipid with value 5 costs two bytes: 08
        /// 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shipid
        {
            get { return _shipid; }
            set { _shipid = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _expmax;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "expmax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int expmax
        {
            get { return _expmax; }
            set { _expmax = value; }
        }
        private int _life;
        /// <summary>
        /// life and lifemax are separate fields with no check between them, so nothing in this
        /// class keeps life at or below lifemax.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int life
        {
            get { return _life; }
            set { _life = value; }
        }
        private int _lifemax;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "lifemax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lifemax
        {
            get { return _lifemax; }
            set { _lifemax = value; }
        }
        private readonly List<int> _attack = new List<int>();
        /// <summary>
        /// The only list in UpdateShip; it is packed, so all attack values share one key and length
        /// prefix and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = "attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public List<int> attack
        {
            get { return _attack; }
        }

        private int _defense;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int defense
        {
            get { return _defense; }
            set { _defense = value; }
        }
        private int _aSpd;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "aSpd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int aSpd
        {
            get { return _aSpd; }
            set { _aSpd = value; }
        }
        private int _volume;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "volume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int volume
        {
            get { return _volume; }
            set { _volume = value; }
        }
        private int _speed;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        private bool _upgradeLimited;
        /// <summary>
        /// Both flags are bools with default false, so only true values reach the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "upgradeLimited", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool upgradeLimited
        {
            get { return _upgradeLimited; }
            set { _upgradeLimited = value; }
        }
        private bool _isUpgrade;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "isUpgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isUpgrade
        {
            get { return _isUpgrade; }
            set { _isUpgrade = value; }
        }
        private int _addexp;
        /// <summary>
        /// addexp is stored apart from exp, and this class does not combine the two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "addexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int addexp
        {
            get { return _addexp; }
            set { _addexp = value; }
        }
        private int _hit = default(int);
        /// <summary>
        /// Tag 15 is the last one whose key fits in one byte: (15 &lt;&lt; 3) is 120.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = "hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hit
        {
            get { return _hit; }
            set { _hit = value; }
        }
        private int _dodge = default(int);
        /// <summary>
        /// From tag 16 upward the key needs two bytes, since (16 &lt;&lt; 3) is 128, which does not
        /// fit in seven bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dodge
        {
            get { return _dodge; }
            set { _dodge = value; }
        }
        /// <summary>
        /// Each UpdateShip keeps its own unknown fields, including when it is nested inside Upgrade
        /// or UseShipExp.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoBuf.ProtoContract(Name = @"Upgrade")]
    public class Upgrade : global::ProtoBuf.IExtensible
    {
        public Upgrade() { }
        private UpdateShip _updateShip;
        /// <summary>
        /// A null updateShip matches the DefaultValue and is not written; when set, it goes out as
        /// key 0x0A, a length, and the nested UpdateShip bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "updateShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateShip updateShip
        {
            get { return _updateShip; }
            set { _updateShip = value; }
        }
        private long _feiqian;
        /// <summary>
        /// feiqian and tongbao use tags 2 and 3 here, and RefreshPub puts the same names at tags 1
        /// and 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }
        private long _tongbao;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoBuf.ProtoContract(Name = @"UseShipExp")]
    public class UseShipExp : global::ProtoBuf.IExtensible
    {
        public UseShipExp() { }
        /// <summary>
        /// Get-only, so each tag-1 record read from the input adds one more UpdateShip to this same
        /// list.
        /// </summary>
        private readonly List<UpdateShip> _updateShip = new List<UpdateShip>();
		[global::ProtoBuf.ProtoMember(1, Name = @"updateShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<UpdateShip> updateShip{ get { return _updateShip; }}

        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();
        /// <summary>
        /// UpdateItem's contract is declared elsewhere; it is carried here the same way, with one
        /// record per element under tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UpdateItem> updateItem { get { return _updateItem; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
