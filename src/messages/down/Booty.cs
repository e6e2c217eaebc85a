#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace messages.down
{

  /// <summary>
  /// One element of SceneWatch.treasure, made of five int fields tagged 1 to 5, each written only
  /// when non-zero. Example: with id = 7, count = 3 and the rest zero, the message is the four
  /// bytes 08 07 18 03. Field 1's key is (1 &lt;&lt; 3) | 0 = 0x08 and field 3's is (3 &lt;&lt; 3)
  /// | 0 = 0x18.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"Booty")]
  [global::System.Serializable]
  public class Booty : pb::IExtensible
  {
    /// <summary>
    /// The backing value starts at 0, matching DefaultValue below. The two must change together. If
    /// the initializer were 5 while DefaultValue stayed 0, setting 0 would skip the write, and a
    /// reader would then restore 5.
    /// </summary>
    private int _id;
    /// <summary>
    /// TwosComplement is a plain varint, so values from 0 to 127 take one byte after the key. A
    /// negative value is sign-extended to 64 bits and always takes ten bytes; for example, -1 takes
    /// ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private int _itemsn;
    /// <summary>
    /// Only the number 2 goes on the wire, not the Name text. Renaming the property is harmless,
    /// but renumbering or reusing tag 2 breaks decoding with any peer that still uses the old
    /// number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "itemsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemsn
    {
      get { return _itemsn; }
      set { _itemsn = value; }
    }

    private int _count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    private int _goodsid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "goodsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goodsid
    {
      get { return _goodsid; }
      set { _goodsid = value; }
    }

    private int _volume;
    /// <summary>
    /// Tag 5 is the highest tag Booty declares. A field numbered 6 or above from a peer has no
    /// property here and goes to extensionObject instead of being dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "volume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int volume
    {
      get { return _volume; }
      set { _volume = value; }
    }
    /// <summary>
    /// Starts null and is only allocated on demand by Extensible.GetExtensionObject. It holds the
    /// raw bytes of unrecognised fields read during deserialization, so they are written back out
    /// if the same instance is serialized again.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// This is an explicit IExtensible implementation, so it is reachable only through the
    /// interface. With createIfMissing false, protobuf-net can check for stored unknown fields
    /// without allocating the store.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Has twenty-one numbered fields: ints, strings, one bool and two repeated lists. Tags 1 to 15
    /// get one-byte keys, while tags 16 to 21 need two-byte keys.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SceneWatch")]
    [global::System.Serializable]
    public class SceneWatch : pb::IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Starts as string.Empty rather than null, matching DefaultValue(""). An empty plat is
        /// therefore omitted on write, and a message without tag 2 reads back as "" instead of
        /// null. Code reading plat, server, name or resid can expect a non-null string unless a
        /// caller assigns null through the setter.
        /// </summary>
        private string _plat = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "plat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string plat
        {
            get { return _plat; }
            set { _plat = value; }
        }

        private string _server = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "server", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string server
        {
            get { return _server; }
            set { _server = value; }
        }

        private string _name = string.Empty;
        /// <summary>
        /// Strings use DataFormat.Default, which protobuf encodes as a length-prefixed UTF-8
        /// payload. A three-letter ASCII name costs one key byte, one length byte and three data
        /// bytes: five in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _campid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int campid
        {
            get { return _campid; }
            set { _campid = value; }
        }

        private string _resid = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string resid
        {
            get { return _resid; }
            set { _resid = value; }
        }

        private int _roleLevel;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }

        /// <summary>
        /// The field is readonly and created with the object, so shiplist is never null and the
        /// list cannot be swapped. To send a different set, a caller must Clear and Add. The
        /// deserializer appends decoded elements to this same instance, so merging into an object
        /// that already has entries adds to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<messages.down.ShipDetail> _shiplist = new global::System.Collections.Generic.List<messages.down.ShipDetail>();
        /// <summary>
        /// Repeated members carry no DefaultValue. An empty list writes nothing, and since no
        /// Packed option is set, each element is written under its own tag-8 key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"shiplist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<messages.down.ShipDetail> shiplist
        {
            get { return _shiplist; }
        }

        private readonly global::System.Collections.Generic.List<messages.down.Booty> _treasure = new global::System.Collections.Generic.List<messages.down.Booty>();
        /// <summary>
        /// Each Booty is a nested message with its own key, (9 &lt;&lt; 3) | 2 = 0x4A, followed by
        /// its byte length. A Booty whose five ints are all zero still appears as 4A 00, so list
        /// elements are never dropped for being empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"treasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<messages.down.Booty> treasure
        {
            get { return _treasure; }
        }

        private int _power;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int power
        {
            get { return _power; }
            set { _power = value; }
        }

        private int _lifemax;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "lifemax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lifemax
        {
            get { return _lifemax; }
            set { _lifemax = value; }
        }

        private int _attack;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int attack
        {
            get { return _attack; }
            set { _attack = value; }
        }

        private int _defense;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int defense
        {
            get { return _defense; }
            set { _defense = value; }
        }

        private int _aSpd;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "aSpd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int aSpd
        {
            get { return _aSpd; }
            set { _aSpd = value; }
        }

        /// <summary>
        /// This is an int, not a bool. Any value can be sent, and only 0 is left off the wire.
        /// </summary>
        private int _isSeaking;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = "isSeaking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isSeaking
        {
            get { return _isSeaking; }
            set { _isSeaking = value; }
        }

        /// <summary>
        /// Tag 16 is the first field here whose key no longer fits in one byte. (16 &lt;&lt; 3) | 0
        /// = 128, which is written as the varint 80 01. Every field from here to tag 21 costs one
        /// extra key byte.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _sos;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = "sos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sos
        {
            get { return _sos; }
            set { _sos = value; }
        }

        private int _foo;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = "foo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int foo
        {
            get { return _foo; }
            set { _foo = value; }
        }

        private int _fooId;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = "fooId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fooId
        {
            get { return _fooId; }
            set { _fooId = value; }
        }

        /// <summary>
        /// A bool under DataFormat.Default travels as a varint 0 or 1. Because the default is
        /// false, only true is sent, as A0 01 01: the key 20 &lt;&lt; 3 = 160 takes two varint
        /// bytes, then the value 01.
        /// </summary>
        private bool _canRob;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = "canRob", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool canRob
        {
            get { return _canRob; }
            set { _canRob = value; }
        }

        /// <summary>
        /// Nothing in this class keeps treasureNum equal to treasure.Count. The two are set and
        /// sent independently, so a receiver sees whatever each holds.
        /// </summary>
        private int _treasureNum;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = "treasureNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int treasureNum
        {
            get { return _treasureNum; }
            set { _treasureNum = value; }
        }
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single packed list of ints. With an empty masterList, the whole message encodes to
    /// zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ReplaceShip")]
    [global::System.Serializable]
    public class ReplaceShip : pb::IExtensible
    {
        private readonly global::System.Collections.Generic.List<int> _masterList = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Packed writes all elements under one key as a single length-delimited block, instead of
        /// one key per element. For example, [1, 2, 300] becomes 0A 04 01 02 AC 02. Here 0A is (1
        /// &lt;&lt; 3) | 2, 04 is the byte count, and 300 takes the two varint bytes AC 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"masterList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> masterList
        {
            get { return _masterList; }
        }
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Groups two ShipDetail lists, one UpdateItem list, four packed int lists, three long values
    /// and one int. The ShipDetail and UpdateItem lists have no Packed option, so each of their
    /// elements is written under its own key.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Compose")]
    [global::System.Serializable]
    public class Compose : pb::IExtensible
    {
        private readonly global::System.Collections.Generic.List<messages.down.ShipDetail> _newShiplist = new global::System.Collections.Generic.List<messages.down.ShipDetail>();
        [global::ProtoBuf.ProtoMember(1, Name = @"newShiplist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<messages.down.ShipDetail> newShiplist
        {
            get { return _newShiplist; }
        }

        private readonly global::System.Collections.Generic.List<messages.down.UpdateItem> _updateItem = new global::System.Collections.Generic.List<messages.down.UpdateItem>();
        [global::ProtoBuf.ProtoMember(2, Name = @"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<messages.down.UpdateItem> updateItem
        {
            get { return _updateItem; }
        }

        private long _money;
        /// <summary>
        /// A long under TwosComplement is a varint of up to ten bytes. Amounts up to 127 take one
        /// byte, larger ones take more, and any negative amount takes ten. The same holds for
        /// feiqian and tongbao below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }

        private long _feiqian;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        private long _tongbao;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }

        /// <summary>
        /// Shares the name masterList with ReplaceShip but sits at tag 6 here instead of tag 1.
        /// Only the number decides decoding, so these two lists are not interchangeable on the
        /// wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _masterList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name = @"masterList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> masterList
        {
            get { return _masterList; }
        }

        private readonly global::System.Collections.Generic.List<int> _removeShiplist = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Zero elements inside a packed list are still written, one byte each. The skip-on-default
        /// rule applies only to single-valued members, not to list entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"removeShiplist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> removeShiplist
        {
            get { return _removeShiplist; }
        }

        private readonly global::System.Collections.Generic.List<int> _idleCaptainlist = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name = @"idleCaptainlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> idleCaptainlist
        {
            get { return _idleCaptainlist; }
        }

        private readonly global::System.Collections.Generic.List<int> _idleEquiplist = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name = @"idleEquiplist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> idleEquiplist
        {
            get { return _idleEquiplist; }
        }

        private int _isSeaking;
        /// <summary>
        /// isSeaking is tag 10 here but tag 15 in SceneWatch. Each contract numbers its own fields,
        /// so values must be copied property by property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "isSeaking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isSeaking
        {
            get { return _isSeaking; }
            set { _isSeaking = value; }
        }

        private readonly global::System.Collections.Generic.List<messages.down.ShipDetail> _updateShiplist = new global::System.Collections.Generic.List<messages.down.ShipDetail>();
        [global::ProtoBuf.ProtoMember(11, Name = @"updateShiplist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<messages.down.ShipDetail> updateShiplist
        {
            get { return _updateShiplist; }
        }
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds owner and rank lists, a packed int history, an optional Seaking sub-message, two bools
    /// and two ints. Its nested classes are separate contracts scoped inside it. In this file,
    /// ShipInfo appears only as the element type of Seaking.masterList.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"UpgradeTree")]
    [global::System.Serializable]
    public class UpgradeTree : pb::IExtensible
    {
        private readonly global::System.Collections.Generic.List<messages.down.UpgradeTree.Owner> _ownerlist = new global::System.Collections.Generic.List<messages.down.UpgradeTree.Owner>();
        [global::ProtoBuf.ProtoMember(1, Name = @"ownerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<messages.down.UpgradeTree.Owner> ownerlist
        {
            get { return _ownerlist; }
        }

        private readonly global::System.Collections.Generic.List<int> _historylist = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The packed history keeps element order as given. Duplicates and zeros are written as
        /// they are, one varint each, inside a single length-prefixed block.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"historylist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> historylist
        {
            get { return _historylist; }
        }

        private readonly global::System.Collections.Generic.List<messages.down.UpgradeTree.RankInfo> _ranklist = new global::System.Collections.Generic.List<messages.down.UpgradeTree.RankInfo>();
        [global::ProtoBuf.ProtoMember(3, Name = @"ranklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<messages.down.UpgradeTree.RankInfo> ranklist
        {
            get { return _ranklist; }
        }

        /// <summary>
        /// Unlike the other single-valued members, this reference has no initializer, so it stays
        /// null until it is set or decoded. DefaultValue(null) means a null seaking writes nothing,
        /// and a message without tag 4 leaves it null. Readers must check for null before using it.
        /// </summary>
        private messages.down.UpgradeTree.Seaking _seaking;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "seaking", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public messages.down.UpgradeTree.Seaking seaking
        {
            get { return _seaking; }
            set { _seaking = value; }
        }

        private bool _isBirth;
        /// <summary>
        /// Both bools here are sent only when true. A message built with isBirth and isCombo both
        /// false cannot be told apart from one that never set them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "isBirth", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isBirth
        {
            get { return _isBirth; }
            set { _isBirth = value; }
        }

        private bool _isCombo;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "isCombo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isCombo
        {
            get { return _isCombo; }
            set { _isCombo = value; }
        }

        private int _rank;
        /// <summary>
        /// rank and lastGrade are plain varint ints. A negative value in either costs ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        private int _lastGrade;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "lastGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lastGrade
        {
            get { return _lastGrade; }
            set { _lastGrade = value; }
        }
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


          /// <summary>
          /// The element type of UpgradeTree.ownerlist, with name and server strings that start
          /// empty rather than null. The CLR name is nested as UpgradeTree.Owner, while the
          /// contract name given to protobuf is plain "Owner".
          /// </summary>
          [global::ProtoBuf.ProtoContract(Name = @"Owner")]
          [global::System.Serializable]
          public class Owner : pb::IExtensible
          {
              private string _name = string.Empty;
              [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string name
              {
                  get { return _name; }
                  set { _name = value; }
              }

              private string _server = string.Empty;
              [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "server", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string server
              {
                  get { return _server; }
                  set { _server = value; }
              }

              private int _campid;
              [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              [global::System.ComponentModel.DefaultValue(default(int))]
              public int campid
              {
                  get { return _campid; }
                  set { _campid = value; }
              }

              private int _id;
              /// <summary>
              /// id is tag 4 here, but SceneWatch puts its id at tag 1. Bytes from one contract
              /// decoded as the other would place values in the wrong properties.
              /// </summary>
              [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              [global::System.ComponentModel.DefaultValue(default(int))]
              public int id
              {
                  get { return _id; }
                  set { _id = value; }
              }
              private pb::IExtension extensionObject;
              pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
              { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }

          /// <summary>
          /// The element type of ranklist. It uses tags 1, 2 and 4 the same way Owner does, but tag
          /// 3 is progress here instead of campid.
          /// </summary>
          [global::ProtoBuf.ProtoContract(Name = @"RankInfo")]
          [global::System.Serializable]
          public class RankInfo : pb::IExtensible
          {
              private string _name = string.Empty;
              [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string name
              {
                  get { return _name; }
                  set { _name = value; }
              }

              private string _server = string.Empty;
              [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "server", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string server
              {
                  get { return _server; }
                  set { _server = value; }
              }

              private int _progress;
              [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              [global::System.ComponentModel.DefaultValue(default(int))]
              public int progress
              {
                  get { return _progress; }
                  set { _progress = value; }
              }

              private int _id;
              [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              [global::System.ComponentModel.DefaultValue(default(int))]
              public int id
              {
                  get { return _id; }
                  set { _id = value; }
              }
              private pb::IExtension extensionObject;
              pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
              { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }

          /// <summary>
          /// Three varint ints with tags 1 to 3. An instance with every value zero encodes to zero
          /// bytes of content.
          /// </summary>
          [global::ProtoBuf.ProtoContract(Name = @"ShipInfo")]
          [global::System.Serializable]
          public class ShipInfo : pb::IExtensible
          {
              private int _id;
              [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              [global::System.ComponentModel.DefaultValue(default(int))]
              public int id
              {
                  get { return _id; }
                  set { _id = value; }
              }

              private int _power;
              [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              [global::System.ComponentModel.DefaultValue(default(int))]
              public int power
              {
                  get { return _power; }
                  set { _power = value; }
              }

              private int _level;
              [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              [global::System.ComponentModel.DefaultValue(default(int))]
              public int level
              {
                  get { return _level; }
                  set { _level = value; }
              }
              private pb::IExtension extensionObject;
              pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
              { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }

          /// <summary>
          /// Sub-message stored in UpgradeTree.seaking, holding three strings and a list of
          /// ShipInfo.
          /// </summary>
          [global::ProtoBuf.ProtoContract(Name = @"Seaking")]
          [global::System.Serializable]
          public class Seaking : pb::IExtensible
          {
              private string _name = string.Empty;
              [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string name
              {
                  get { return _name; }
                  set { _name = value; }
              }

              private string _server = string.Empty;
              [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "server", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string server
              {
                  get { return _server; }
                  set { _server = value; }
              }

              private string _resid = string.Empty;
              [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue("")]
              public string resid
              {
                  get { return _resid; }
                  set { _resid = value; }
              }

              /// <summary>
              /// Each ShipInfo is written as a length-delimited element under key (4 &lt;&lt; 3) |
              /// 2 = 0x22. An all-zero ShipInfo still appears as 22 00, so the list length survives
              /// the round trip. Like the other lists, it is readonly and filled in place.
              /// </summary>
              private readonly global::System.Collections.Generic.List<messages.down.UpgradeTree.ShipInfo> _masterList = new global::System.Collections.Generic.List<messages.down.UpgradeTree.ShipInfo>();
              [global::ProtoBuf.ProtoMember(4, Name = @"masterList", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public global::System.Collections.Generic.List<messages.down.UpgradeTree.ShipInfo> masterList
              {
                  get { return _masterList; }
              }
              private pb::IExtension extensionObject;
              pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
              { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }

    }

    /// <summary>
    /// Three ints. With all three zero, the message is empty on the wire, so a receiver cannot tell
    /// an explicit 0 from a field that was never set.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"HangStart")]
    [global::System.Serializable]
    public class HangStart : pb::IExtensible
    {
        private int _hangTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "hangTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hangTime
        {
            get { return _hangTime; }
            set { _hangTime = value; }
        }

        private int _hangLefttime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "hangLefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hangLefttime
        {
            get { return _hangLefttime; }
            set { _hangLefttime = value; }
        }

        private int _hangExp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "hangExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hangExp
        {
            get { return _hangExp; }
            set { _hangExp = value; }
        }
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares only tags 1 and 4. Data that a peer sends under tags 2 or 3 has no property here
    /// and is kept in extensionObject rather than lost.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"HangStop")]
    [global::System.Serializable]
    public class HangStop : pb::IExtensible
    {
        private readonly global::System.Collections.Generic.List<messages.down.UpdateShip> _updateShip = new global::System.Collections.Generic.List<messages.down.UpdateShip>();
        /// <summary>
        /// Each UpdateShip is written under its own tag-1 key. The list is never null and is
        /// appended to during decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"updateShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<messages.down.UpdateShip> updateShip
        {
            get { return _updateShip; }
        }

        private int _addexp;
        /// <summary>
        /// addexp uses tag 4, the same number HangFast gives its addexp, so both classes decode
        /// that field the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "addexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int addexp
        {
            get { return _addexp; }
            set { _addexp = value; }
        }
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same updateShip and addexp members as HangStop, but updateShip is at tag 3 here
    /// instead of tag 1, and two long values take tags 1 and 2. Bytes from one class decoded as the
    /// other would misplace the ship updates.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"HangFast")]
    [global::System.Serializable]
    public class HangFast : pb::IExtensible
    {
        private long _feiqian;
        /// <summary>
        /// feiqian is tag 1 here but tag 4 in Compose, with tongbao likewise at 2 versus 5. Copying
        /// between the two classes must go through the properties.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        private long _tongbao;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }

        private readonly global::System.Collections.Generic.List<messages.down.UpdateShip> _updateShip = new global::System.Collections.Generic.List<messages.down.UpdateShip>();
        /// <summary>
        /// Tag 3 here follows the two longs. An empty list adds nothing to the message, so a
        /// HangFast with only the two balances set carries just those two fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"updateShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<messages.down.UpdateShip> updateShip
        {
            get { return _updateShip; }
        }

        private int _addexp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "addexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int addexp
        {
            get { return _addexp; }
            set { _addexp = value; }
        }
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#endregion

#pragma warning restore 1591, 0612, 3021
