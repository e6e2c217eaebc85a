/*
 * Defines protobuf-net message contracts with no logic of their own: PlayGame, a large flat
 * message of scalars, nested messages and repeated lists; Zone, which PlayGame nests at tag 12;
 * and the four-field ExAddSnum. A protobuf-net serializer reads the ProtoMember attributes to map
 * each property to a numbered wire field. Data goes in through setters or by mutating the lists,
 * and comes out only through that serializer. An optional scalar whose value equals its declared
 * default is not written, and an absent field leaves the field initializer's value in place. Each
 * class keeps unrecognized fields in an extension object, so they survive a decode and re-encode.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down
{
  /// <summary>
  /// Only tag numbers reach the wire, not the C# or schema names. Renaming a property leaves the
  /// encoded bytes unchanged, but changing any ProtoMember number breaks compatibility with peers
  /// that still use the old number.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PlayGame")]
  public class PlayGame : IExtensible
  {
    /// <summary>
    /// The string.Empty initializer matches DefaultValue(""), so a fresh instance writes nothing
    /// for tag 1, and a message without tag 1 decodes to "" rather than null.
    /// </summary>
    private string _plat = string.Empty;
    /// <summary>
    /// Strings are length-delimited, so the key byte is (1 &lt;&lt; 3) | 2 = 10. The value "ab"
    /// encodes as 0x0A 0x02 0x61 0x62, which is four bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"plat", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string plat
    {
      get { return _plat; }
      set { _plat = value; }
    }

    private string _server = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"server", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string server
    {
      get { return _server; }
      set { _server = value; }
    }

    private string _name = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private int _sex;
    /// <summary>
    /// TwosComplement writes a plain varint with key (4 &lt;&lt; 3) | 0 = 32. The value 1 becomes
    /// 0x20 0x01, and 0 equals the default so nothing is written. Without ZigZag, a negative value
    /// such as -1 costs ten value bytes.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"sex", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }

    private int _campid;
    [ProtoMember(5, IsRequired = false, Name=@"campid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int campid
    {
      get { return _campid; }
      set { _campid = value; }
    }

    private string _resid = string.Empty;
    [ProtoMember(6, IsRequired = false, Name=@"resid", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string resid
    {
      get { return _resid; }
      set { _resid = value; }
    }

    private int _honor;
    [ProtoMember(7, IsRequired = false, Name=@"honor", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int honor
    {
      get { return _honor; }
      set { _honor = value; }
    }

    private int _roleLevel;
    [ProtoMember(8, IsRequired = false, Name=@"roleLevel", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int roleLevel
    {
      get { return _roleLevel; }
      set { _roleLevel = value; }
    }

    /// <summary>
    /// The same varint rule applies to long. With key (9 &lt;&lt; 3) = 72 = 0x48, the value 300
    /// encodes as 0x48 0xAC 0x02: the low seven bits with the continuation bit give 0xAC, then the
    /// remaining bits give 0x02.
    /// </summary>
    private long _money;
    [ProtoMember(9, IsRequired = false, Name=@"money", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long money
    {
      get { return _money; }
      set { _money = value; }
    }

    private long _feiqian;
    [ProtoMember(10, IsRequired = false, Name=@"feiqian", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long feiqian
    {
      get { return _feiqian; }
      set { _feiqian = value; }
    }

    private long _tongbao;
    [ProtoMember(11, IsRequired = false, Name=@"tongbao", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long tongbao
    {
      get { return _tongbao; }
      set { _tongbao = value; }
    }

    /// <summary>
    /// Null matches DefaultValue(null), so the nested message is written as a length-delimited
    /// block only when it is set. If tag 12 is absent, the property stays null after decoding, so
    /// code reading members such as zone.cityid needs a null check first.
    /// </summary>
    private Zone _zone = null;
    [ProtoMember(12, IsRequired = false, Name=@"zone", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone zone
    {
      get { return _zone; }
      set { _zone = value; }
    }

    private int _vipLevel;
    [ProtoMember(13, IsRequired = false, Name=@"vipLevel", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }

    private int _vtb;
    [ProtoMember(14, IsRequired = false, Name=@"vtb", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int vtb
    {
      get { return _vtb; }
      set { _vtb = value; }
    }

    /// <summary>
    /// False equals the default and is omitted. True writes key 15 &lt;&lt; 3 = 120 followed by
    /// 0x01, and 15 is the highest tag whose key still fits in one byte.
    /// </summary>
    private bool _gamemaster;
    [ProtoMember(15, IsRequired = false, Name=@"gamemaster", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool gamemaster
    {
      get { return _gamemaster; }
      set { _gamemaster = value; }
    }

    /// <summary>
    /// Tag 16 gives key 16 &lt;&lt; 3 = 128, which needs two varint bytes (0x80 0x01). Every field
    /// from here on pays two key bytes per occurrence.
    /// </summary>
    private bool _isCombo;
    [ProtoMember(16, IsRequired = false, Name=@"isCombo", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool isCombo
    {
      get { return _isCombo; }
      set { _isCombo = value; }
    }

    private int _snum;
    [ProtoMember(17, IsRequired = false, Name=@"snum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int snum
    {
      get { return _snum; }
      set { _snum = value; }
    }

    private int _snumTongbao;
    [ProtoMember(18, IsRequired = false, Name=@"snumTongbao", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int snumTongbao
    {
      get { return _snumTongbao; }
      set { _snumTongbao = value; }
    }

    private int _freeAddsnum;
    [ProtoMember(19, IsRequired = false, Name=@"freeAddsnum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int freeAddsnum
    {
      get { return _freeAddsnum; }
      set { _freeAddsnum = value; }
    }

    private int _stockNum;
    [ProtoMember(20, IsRequired = false, Name=@"stockNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int stockNum
    {
      get { return _stockNum; }
      set { _stockNum = value; }
    }

    private int _treasureNum;
    [ProtoMember(21, IsRequired = false, Name=@"treasureNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int treasureNum
    {
      get { return _treasureNum; }
      set { _treasureNum = value; }
    }

    /// <summary>
    /// The list is readonly and has only a getter, so it is never null, and protobuf-net fills it
    /// by adding items. Callers change it with Add or Clear. Decoding into an instance that already
    /// holds items appends to them rather than replacing them, and an empty list writes nothing.
    /// </summary>
    private readonly List<CaptainInfo> _captainlist = new List<CaptainInfo>();
    /// <summary>
    /// The list is not packed, so each element becomes its own occurrence of tag 22 holding a
    /// length-delimited sub-message. Wire order follows list order, and decoding keeps that order.
    /// </summary>
    [ProtoMember(22, Name=@"captainlist", DataFormat = DataFormat.Default)]
    public List<CaptainInfo> captainlist
    {
      get { return _captainlist; }
    }

    private readonly List<ShipDetail> _shiplist = new List<ShipDetail>();
    [ProtoMember(23, Name=@"shiplist", DataFormat = DataFormat.Default)]
    public List<ShipDetail> shiplist
    {
      get { return _shiplist; }
    }

    private readonly List<int> _masterList = new List<int>();
    /// <summary>
    /// Packed writes all elements under a single key and length. For the contents {1, 300}: the key
    /// is (24 &lt;&lt; 3) | 2 = 194 (two bytes), the values take 1 + 2 bytes, and the length takes
    /// one byte, for 6 bytes in total. Unpacked, the same list would take 7 bytes, because the key
    /// repeats.
    /// </summary>
    [ProtoMember(24, Name=@"masterList", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
    public List<int> masterList
    {
      get { return _masterList; }
    }

    private int _arrivenowTongbao;
    [ProtoMember(25, IsRequired = false, Name=@"arrivenowTongbao", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int arrivenowTongbao
    {
      get { return _arrivenowTongbao; }
      set { _arrivenowTongbao = value; }
    }

    private int _freeArrivenum;
    [ProtoMember(26, IsRequired = false, Name=@"freeArrivenum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int freeArrivenum
    {
      get { return _freeArrivenum; }
      set { _freeArrivenum = value; }
    }

    /// <summary>
    /// The list does not remove duplicates, so a value added twice is encoded twice and decodes as
    /// two entries.
    /// </summary>
    private readonly List<int> _openGoods = new List<int>();
    [ProtoMember(27, Name=@"openGoods", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
    public List<int> openGoods
    {
      get { return _openGoods; }
    }

    private readonly List<UpdateItem> _itemlist = new List<UpdateItem>();
    [ProtoMember(28, Name=@"itemlist", DataFormat = DataFormat.Default)]
    public List<UpdateItem> itemlist
    {
      get { return _itemlist; }
    }

    private int _isSeaking;
    [ProtoMember(29, IsRequired = false, Name=@"isSeaking", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int isSeaking
    {
      get { return _isSeaking; }
      set { _isSeaking = value; }
    }

    private int _pubnum;
    [ProtoMember(30, IsRequired = false, Name=@"pubnum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pubnum
    {
      get { return _pubnum; }
      set { _pubnum = value; }
    }

    private int _pubnumMax;
    [ProtoMember(31, IsRequired = false, Name=@"pubnumMax", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pubnumMax
    {
      get { return _pubnumMax; }
      set { _pubnumMax = value; }
    }

    private int _pubnumTongbao;
    [ProtoMember(32, IsRequired = false, Name=@"pubnumTongbao", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pubnumTongbao
    {
      get { return _pubnumTongbao; }
      set { _pubnumTongbao = value; }
    }

    private int _freeAddpubnum;
    [ProtoMember(33, IsRequired = false, Name=@"freeAddpubnum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int freeAddpubnum
    {
      get { return _freeAddpubnum; }
      set { _freeAddpubnum = value; }
    }

    private int _captainMax;
    [ProtoMember(34, IsRequired = false, Name=@"captainMax", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int captainMax
    {
      get { return _captainMax; }
      set { _captainMax = value; }
    }

    private readonly List<int> _pubid = new List<int>();
    [ProtoMember(35, Name=@"pubid", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
    public List<int> pubid
    {
      get { return _pubid; }
    }

    private int _sysUnread;
    [ProtoMember(36, IsRequired = false, Name=@"sysUnread", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sysUnread
    {
      get { return _sysUnread; }
      set { _sysUnread = value; }
    }

    private int _roleUnread;
    [ProtoMember(37, IsRequired = false, Name=@"roleUnread", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int roleUnread
    {
      get { return _roleUnread; }
      set { _roleUnread = value; }
    }

    private int _accessory;
    [ProtoMember(38, IsRequired = false, Name=@"accessory", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int accessory
    {
      get { return _accessory; }
      set { _accessory = value; }
    }

    private int _fbnum;
    [ProtoMember(39, IsRequired = false, Name=@"fbnum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int fbnum
    {
      get { return _fbnum; }
      set { _fbnum = value; }
    }

    private int _fbnumTongbao;
    [ProtoMember(40, IsRequired = false, Name=@"fbnumTongbao", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int fbnumTongbao
    {
      get { return _fbnumTongbao; }
      set { _fbnumTongbao = value; }
    }

    private int _freeAddfbnum;
    [ProtoMember(41, IsRequired = false, Name=@"freeAddfbnum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int freeAddfbnum
    {
      get { return _freeAddfbnum; }
      set { _freeAddfbnum = value; }
    }

    /// <summary>
    /// This follows the same null rule as zone: the property stays null unless tag 42 arrives, so a
    /// reader must check it before use.
    /// </summary>
    private TaskInfo _mainTask = null;
    [ProtoMember(42, IsRequired = false, Name=@"mainTask", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TaskInfo mainTask
    {
      get { return _mainTask; }
      set { _mainTask = value; }
    }

    /// <summary>
    /// These three lists hold the same element type and differ only by tags 43, 44 and 45. An item
    /// appears in whichever list it was added to, and the tag alone tells a receiver which list to
    /// put it in.
    /// </summary>
    private readonly List<TaskInfo> _dailyTask = new List<TaskInfo>();
    [ProtoMember(43, Name=@"dailyTask", DataFormat = DataFormat.Default)]
    public List<TaskInfo> dailyTask
    {
      get { return _dailyTask; }
    }

    private readonly List<TaskInfo> _rewardTask = new List<TaskInfo>();
    [ProtoMember(44, Name=@"rewardTask", DataFormat = DataFormat.Default)]
    public List<TaskInfo> rewardTask
    {
      get { return _rewardTask; }
    }

    private readonly List<TaskInfo> _achievement = new List<TaskInfo>();
    [ProtoMember(45, Name=@"achievement", DataFormat = DataFormat.Default)]
    public List<TaskInfo> achievement
    {
      get { return _achievement; }
    }

    /// <summary>
    /// The five lists data1 to data5 share one shape and one element type, so only tags 46 to 50
    /// separate them on the wire. Swapping two tag numbers would silently swap the contents for any
    /// peer using the old numbering.
    /// </summary>
    private readonly List<int> _data1 = new List<int>();
    [ProtoMember(46, Name=@"data1", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
    public List<int> data1
    {
      get { return _data1; }
    }

    private readonly List<int> _data2 = new List<int>();
    [ProtoMember(47, Name=@"data2", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
    public List<int> data2
    {
      get { return _data2; }
    }

    private readonly List<int> _data3 = new List<int>();
    [ProtoMember(48, Name=@"data3", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
    public List<int> data3
    {
      get { return _data3; }
    }

    private readonly List<int> _data4 = new List<int>();
    [ProtoMember(49, Name=@"data4", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
    public List<int> data4
    {
      get { return _data4; }
    }

    private readonly List<int> _data5 = new List<int>();
    [ProtoMember(50, Name=@"data5", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
    public List<int> data5
    {
      get { return _data5; }
    }

    private int _cmpfbNum;
    [ProtoMember(51, IsRequired = false, Name=@"cmpfbNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cmpfbNum
    {
      get { return _cmpfbNum; }
      set { _cmpfbNum = value; }
    }

    private int _cmpfbTongbao;
    [ProtoMember(52, IsRequired = false, Name=@"cmpfbTongbao", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cmpfbTongbao
    {
      get { return _cmpfbTongbao; }
      set { _cmpfbTongbao = value; }
    }

    /// <summary>
    /// Zero is the default, so an explicit 0 is not written. A receiver gets the same 0 whether the
    /// sender set it or left it unset.
    /// </summary>
    private long _serverTimestamp;
    [ProtoMember(53, IsRequired = false, Name=@"serverTimestamp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long serverTimestamp
    {
      get { return _serverTimestamp; }
      set { _serverTimestamp = value; }
    }

    private readonly List<int> _openCities = new List<int>();
    [ProtoMember(54, Name=@"openCities", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
    public List<int> openCities
    {
      get { return _openCities; }
    }

    private int _firstRecharge;
    [ProtoMember(55, IsRequired = false, Name=@"firstRecharge", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int firstRecharge
    {
      get { return _firstRecharge; }
      set { _firstRecharge = value; }
    }

    /// <summary>
    /// treasure and rawTreasure share an element type and differ only by tags 56 and 57. Each
    /// element is written as a separate unpacked occurrence of its tag.
    /// </summary>
    private readonly List<Booty> _treasure = new List<Booty>();
    [ProtoMember(56, Name=@"treasure", DataFormat = DataFormat.Default)]
    public List<Booty> treasure
    {
      get { return _treasure; }
    }

    private readonly List<Booty> _rawTreasure = new List<Booty>();
    [ProtoMember(57, Name=@"rawTreasure", DataFormat = DataFormat.Default)]
    public List<Booty> rawTreasure
    {
      get { return _rawTreasure; }
    }

    private readonly List<ActInfo> _actlist = new List<ActInfo>();
    [ProtoMember(58, Name=@"actlist", DataFormat = DataFormat.Default)]
    public List<ActInfo> actlist
    {
      get { return _actlist; }
    }

    /// <summary>
    /// The field decodes as false whenever tag 59 is absent, because false is both the initializer
    /// and the declared default.
    /// </summary>
    private bool _isRewardChanged;
    [ProtoMember(59, IsRequired = false, Name=@"isRewardChanged", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool isRewardChanged
    {
      get { return _isRewardChanged; }
      set { _isRewardChanged = value; }
    }

    private int _dareAwardStatus;
    [ProtoMember(60, IsRequired = false, Name=@"dareAwardStatus", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int dareAwardStatus
    {
      get { return _dareAwardStatus; }
      set { _dareAwardStatus = value; }
    }

    private long _shell;
    [ProtoMember(61, IsRequired = false, Name=@"shell", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long shell
    {
      get { return _shell; }
      set { _shell = value; }
    }

    private int _timedLoginStatus;
    [ProtoMember(62, IsRequired = false, Name=@"timedLoginStatus", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int timedLoginStatus
    {
      get { return _timedLoginStatus; }
      set { _timedLoginStatus = value; }
    }

    /// <summary>
    /// Holds the bytes of any tags that this contract does not declare, collected during decoding.
    /// They are written back on encoding, so fields from a peer with a newer schema are not lost on
    /// a round trip. The field stays null until something needs to create it.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// The method is an explicit interface implementation, so it is reachable only through an
    /// IExtensible reference. When createIfMissing is false it returns the current object, which
    /// may be null. When it is true, the Extensible helper allocates the object and stores it
    /// through the ref parameter.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Its tags are numbered from 1 independently of PlayGame. Inside PlayGame, the whole Zone is
  /// carried as the length-delimited payload of tag 12.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Zone")]
  public class Zone : IExtensible
  {
    private int _type;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    private int _cityid;
    [ProtoMember(2, IsRequired = false, Name=@"cityid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cityid
    {
      get { return _cityid; }
      set { _cityid = value; }
    }

    private int _sceneid;
    [ProtoMember(3, IsRequired = false, Name=@"sceneid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sceneid
    {
      get { return _sceneid; }
      set { _sceneid = value; }
    }

    private int _roadid;
    [ProtoMember(4, IsRequired = false, Name=@"roadid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int roadid
    {
      get { return _roadid; }
      set { _roadid = value; }
    }

    private int _fubenid;
    [ProtoMember(5, IsRequired = false, Name=@"fubenid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int fubenid
    {
      get { return _fubenid; }
      set { _fubenid = value; }
    }

    /// <summary>
    /// The packed list accepts any number of entries, and no element count is enforced. For the
    /// contents {10, 20}, the encoding is key (6 &lt;&lt; 3) | 2 = 50, length 2, then 0x0A 0x14,
    /// which is four bytes.
    /// </summary>
    private readonly List<int> _pos = new List<int>();
    [ProtoMember(6, Name=@"pos", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
    public List<int> pos
    {
      get { return _pos; }
    }

    /// <summary>
    /// Like the other optional ints, a dir of 0 is not written, and a missing tag 7 reads back as
    /// 0.
    /// </summary>
    private int _dir;
    [ProtoMember(7, IsRequired = false, Name=@"dir", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int dir
    {
      get { return _dir; }
      set { _dir = value; }
    }

    /// <summary>
    /// Unknown tags received inside a Zone are kept here, separately from the containing PlayGame's
    /// own extension object.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The fields share names and types with PlayGame's feiqian, tongbao, snum and snumTongbao but
  /// use tags 1 to 4 instead of 10, 11, 17 and 18. The encoded bytes of one message therefore
  /// cannot be decoded as the other, and values have to be copied property by property.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ExAddSnum")]
  public class ExAddSnum : IExtensible
  {
    /// <summary>
    /// The type is long, as in PlayGame, so values copy across without a cast. Zero is omitted on
    /// the wire.
    /// </summary>
    private long _feiqian;
    [ProtoMember(1, IsRequired = false, Name=@"feiqian", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long feiqian
    {
      get { return _feiqian; }
      set { _feiqian = value; }
    }

    private long _tongbao;
    [ProtoMember(2, IsRequired = false, Name=@"tongbao", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long tongbao
    {
      get { return _tongbao; }
      set { _tongbao = value; }
    }

    /// <summary>
    /// snum and snumTongbao are int while the two fields above are long. Assigning either long into
    /// these needs an explicit cast, which may truncate values outside the int range.
    /// </summary>
    private int _snum;
    [ProtoMember(3, IsRequired = false, Name=@"snum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int snum
    {
      get { return _snum; }
      set { _snum = value; }
    }

    private int _snumTongbao;
    [ProtoMember(4, IsRequired = false, Name=@"snumTongbao", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int snumTongbao
    {
      get { return _snumTongbao; }
      set { _snumTongbao = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
