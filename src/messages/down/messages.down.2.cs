#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace messages.down {

  #region aoi/////////////////////////////////////////////////////
}

namespace messages.down {
  #region 消息
  /// <summary>
  /// 进入视野信息
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterInfo")]
  public partial class EnterInfo : pb::IExtensible
  {
    /// <summary>
    /// protobuf-net creates the instance through this parameterless constructor before it assigns
    /// fields, so the field initializers below are what a reader sees for any tag missing from the
    /// input.
    /// </summary>
    public EnterInfo() {}
    
    /// <summary>
    /// Tag 1. Because DefaultValue matches the int default, an id of 0 is never written, and a
    /// reader cannot tell 0 from an absent id. This holds for every int, long and bool member in
    /// this document marked the same way.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Starts as "" rather than null, so reading a message without tag 2 still gives a non-null
    /// string. Since DefaultValue is also "", an empty plat is skipped when writing.
    /// </summary>
    private string _plat = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"plat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string plat
    {
      get { return _plat; }
      set { _plat = value; }
    }
    private string _server = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string server
    {
      get { return _server; }
      set { _server = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _campid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int campid
    {
      get { return _campid; }
      set { _campid = value; }
    }
    /// <summary>
    /// x and y use plain varint (TwosComplement) encoding. Small non-negative values take one or
    /// two bytes, for example 300 takes two, but any negative value such as -1 takes ten bytes on
    /// the wire.
    /// </summary>
    private int _x;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    private int _y;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }
    private int _dir;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dir
    {
      get { return _dir; }
      set { _dir = value; }
    }
    private int _speed;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int speed
    {
      get { return _speed; }
      set { _speed = value; }
    }
    
    /// <summary>
    /// There is no setter. protobuf-net appends each decoded tag-10 entry to this existing list, so
    /// deserializing into an instance that already holds items adds to them rather than replacing
    /// them. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TeamRes> _teamres = new global::System.Collections.Generic.List<TeamRes>();
    [global::ProtoBuf.ProtoMember(10, Name=@"teamres", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TeamRes> teamres
    {
      get { return _teamres; }
    }
  
    private int _power;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int power
    {
      get { return _power; }
      set { _power = value; }
    }
    private int _type;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _targettype;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"targettype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targettype
    {
      get { return _targettype; }
      set { _targettype = value; }
    }
    /// <summary>
    /// Carried as an int, not a bool, so any integer the sender puts here reaches the reader
    /// unchanged. Only 0 is omitted on the wire.
    /// </summary>
    private int _isSeaking;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"isSeaking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isSeaking
    {
      get { return _isSeaking; }
      set { _isSeaking = value; }
    }
    private int _sos;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"sos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sos
    {
      get { return _sos; }
      set { _sos = value; }
    }
    /// <summary>
    /// foo (tag 16) and fooId (tag 17) are two independent ints. Nothing here ties one to the
    /// other, so callers must set both.
    /// </summary>
    private int _foo;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"foo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int foo
    {
      get { return _foo; }
      set { _foo = value; }
    }
    private int _fooId;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"fooId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fooId
    {
      get { return _fooId; }
      set { _fooId = value; }
    }
    /// <summary>
    /// Holds the raw data of fields whose tags this class does not declare.
    /// Extensible.GetExtensionObject creates the store only when createIfMissing is true, so
    /// messages without unknown fields never allocate it.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  #region Nested Types
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamRes")]
    public partial class TeamRes : pb::IExtensible
    {
      public TeamRes() {}
      
      /// <summary>
      /// shipid is tag 1 and id is tag 2, the reverse of the order a reader might expect from
      /// EnterInfo, where id is tag 1.
      /// </summary>
      private int _shipid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int shipid
      {
        get { return _shipid; }
        set { _shipid = value; }
      }
      private int _id;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  
  #endregion
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SceneAoi")]
  public partial class SceneAoi : pb::IExtensible
  {
    /// <summary>
    /// Pairs two lists in one message: full EnterInfo records under tag 1 and bare int ids under
    /// tag 2. Either list may be empty, and an all-empty SceneAoi serializes to zero bytes.
    /// </summary>
    public SceneAoi() {}
    
    private readonly global::System.Collections.Generic.List<EnterInfo> _enter = new global::System.Collections.Generic.List<EnterInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"enter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnterInfo> enter
    {
      get { return _enter; }
    }
  
    /// <summary>
    /// Packed, so all ids share one tag and one length prefix instead of a tag per id. For example,
    /// [5, 300, 7] gives a payload of 1 + 2 + 1 = 4 bytes, since 300 exceeds 127 and needs two
    /// varint bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _leave = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"leave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
    public global::System.Collections.Generic.List<int> leave
    {
      get { return _leave; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
  #endregion
}

namespace messages.down {
  #region 路上到达点
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArriveNotify")]
  public partial class ArriveNotify : pb::IExtensible
  {
    /// <summary>
    /// Declares no fields, so its serialized form is empty apart from any unknown fields kept in
    /// the extension object.
    /// </summary>
    public ArriveNotify() {}
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Arrive")]
  public partial class Arrive : pb::IExtensible
  {
    public Arrive() {}
    
    /// <summary>
    /// A message-typed member with a null default. When zone is null, tag 1 is not written, and a
    /// reader that gets no tag 1 leaves zone null, so consumers must check it before use.
    /// </summary>
    private Zone _zone;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Zone zone
    {
      get { return _zone; }
      set { _zone = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _speed;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int speed
    {
      get { return _speed; }
      set { _speed = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoadEvent")]
  public partial class RoadEvent : pb::IExtensible
  {
    /// <summary>
    /// Wraps a single EnterInfo instead of a list, so the record uses the same field layout as each
    /// SceneAoi.enter entry.
    /// </summary>
    public RoadEvent() {}
    
    private EnterInfo _group;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EnterInfo group
    {
      get { return _group; }
      set { _group = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
}

namespace messages.down {
  #region 港口
  /// <summary>
  /// 到达港口或者停留
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArrivePort")]
  public partial class ArrivePort : pb::IExtensible
  {
    /// <summary>
    /// Tags 1 to 3 (zone, id, speed) match Arrive and LeavePort in type and number. The two lists
    /// under tags 4 and 5 extend that layout, and a reader that knows only the first three keeps
    /// tags 4 and 5 as unknown fields.
    /// </summary>
    public ArrivePort() {}
    
    private Zone _zone;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Zone zone
    {
      get { return _zone; }
      set { _zone = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _speed;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int speed
    {
      get { return _speed; }
      set { _speed = value; }
    }
    
    /// <summary>
    /// Read-only list filled by appending, like the other repeated members here. Each element is a
    /// separate length-delimited UpdateItem entry, since message types cannot be packed.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UpdateItem> _updateItem = new global::System.Collections.Generic.List<UpdateItem>();
    [global::ProtoBuf.ProtoMember(4, Name=@"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UpdateItem> updateItem
    {
      get { return _updateItem; }
    }
  
    private readonly global::System.Collections.Generic.List<Booty> _treasure = new global::System.Collections.Generic.List<Booty>();
    [global::ProtoBuf.ProtoMember(5, Name=@"treasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Booty> treasure
    {
      get { return _treasure; }
    }
  
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 直接到达港口
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArriveNow")]
  public partial class ArriveNow : pb::IExtensible
  {
    /// <summary>
    /// Zone is again tag 1, but tags 2 onward differ from ArrivePort: two longs, two ints and then
    /// the two lists at tags 6 and 7. Bytes of one of these classes therefore do not parse into the
    /// other.
    /// </summary>
    public ArriveNow() {}
    
    private Zone _zone;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Zone zone
    {
      get { return _zone; }
      set { _zone = value; }
    }
    /// <summary>
    /// A long with TwosComplement encoding writes as an int64 varint. Values above int.MaxValue
    /// survive here, but not in the int arrivenowTongbao at tag 4.
    /// </summary>
    private long _feiqian;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long feiqian
    {
      get { return _feiqian; }
      set { _feiqian = value; }
    }
    private long _tongbao;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long tongbao
    {
      get { return _tongbao; }
      set { _tongbao = value; }
    }
    private int _arrivenowTongbao;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"arrivenowTongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int arrivenowTongbao
    {
      get { return _arrivenowTongbao; }
      set { _arrivenowTongbao = value; }
    }
    /// <summary>
    /// Int at tag 5, omitted when 0 like the other scalars, so a reader sees 0 both for a zero
    /// count and for a count the sender left out.
    /// </summary>
    private int _freeArrivenum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"freeArrivenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int freeArrivenum
    {
      get { return _freeArrivenum; }
      set { _freeArrivenum = value; }
    }
    
    private readonly global::System.Collections.Generic.List<UpdateItem> _updateItem = new global::System.Collections.Generic.List<UpdateItem>();
    [global::ProtoBuf.ProtoMember(6, Name=@"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UpdateItem> updateItem
    {
      get { return _updateItem; }
    }
  
    private readonly global::System.Collections.Generic.List<Booty> _treasure = new global::System.Collections.Generic.List<Booty>();
    [global::ProtoBuf.ProtoMember(7, Name=@"treasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Booty> treasure
    {
      get { return _treasure; }
    }
  
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 开船
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeavePort")]
  public partial class LeavePort : pb::IExtensible
  {
    /// <summary>
    /// Same tags, types and defaults as Arrive, so the bytes of either class deserialize into the
    /// other without loss.
    /// </summary>
    public LeavePort() {}
    
    private Zone _zone;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Zone zone
    {
      get { return _zone; }
      set { _zone = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _speed;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int speed
    {
      get { return _speed; }
      set { _speed = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  #region 喇叭聊天
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatMessageLaba")]
  public partial class ChatMessageLaba : pb::IExtensible
  {
    /// <summary>
    /// Ten scalar fields mixing strings, ints, a bool and longs. Strings start as "" and are
    /// skipped when empty, so a reader gets "" rather than null for any missing text.
    /// </summary>
    public ChatMessageLaba() {}
    
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _server = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string server
    {
      get { return _server; }
      set { _server = value; }
    }
    private string _msg = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    private int _vipLevel;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    /// <summary>
    /// Bools use varint 0 or 1. false equals the DefaultValue and is not written, so only true
    /// appears on the wire.
    /// </summary>
    private bool _gamemaster;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gamemaster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool gamemaster
    {
      get { return _gamemaster; }
      set { _gamemaster = value; }
    }
    private int _isSeaking;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isSeaking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isSeaking
    {
      get { return _isSeaking; }
      set { _isSeaking = value; }
    }
    private int _titleId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int titleId
    {
      get { return _titleId; }
      set { _titleId = value; }
    }
    /// <summary>
    /// feiqian and tongbao repeat the long tag pair from ArriveNow, but here at tags 8 and 9. The
    /// tag numbers differ between the two messages even though the names match.
    /// </summary>
    private long _feiqian;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long feiqian
    {
      get { return _feiqian; }
      set { _feiqian = value; }
    }
    private long _tongbao;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long tongbao
    {
      get { return _tongbao; }
      set { _tongbao = value; }
    }
    /// <summary>
    /// A string, unlike the int ids elsewhere in this document, so its text passes through as given
    /// and an empty roleid is omitted.
    /// </summary>
    private string _roleid = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
}

namespace messages.down {
  #region 贸易
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WhereTrade")]
  public partial class WhereTrade : pb::IExtensible
  {
    /// <summary>
    /// Three int fields (tags 1 to 3) with no list. An instance with all zeros serializes to zero
    /// bytes.
    /// </summary>
    public WhereTrade() {}
    
    private int _buyCityid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buyCityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buyCityid
    {
      get { return _buyCityid; }
      set { _buyCityid = value; }
    }
    private int _buyGoodsid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buyGoodsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buyGoodsid
    {
      get { return _buyGoodsid; }
      set { _buyGoodsid = value; }
    }
    private int _sellCityid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sellCityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sellCityid
    {
      get { return _sellCityid; }
      set { _sellCityid = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EpData")]
  public partial class EpData : pb::IExtensible
  {
    /// <summary>
    /// Appears as the element type of BuyInfo.datalist. Its four ints are independent on the wire:
    /// sum and diff are sent as given, and nothing here computes them from profit.
    /// </summary>
    public EpData() {}
    
    private int _cityid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cityid
    {
      get { return _cityid; }
      set { _cityid = value; }
    }
    private int _profit;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"profit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int profit
    {
      get { return _profit; }
      set { _profit = value; }
    }
    private int _diff;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"diff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diff
    {
      get { return _diff; }
      set { _diff = value; }
    }
    private int _sum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sum
    {
      get { return _sum; }
      set { _sum = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyInfo")]
  public partial class BuyInfo : pb::IExtensible
  {
    public BuyInfo() {}
    
    private int _goodsid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goodsid
    {
      get { return _goodsid; }
      set { _goodsid = value; }
    }
    private int _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private int _price;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    /// <summary>
    /// Bool at tag 4, written only when true.
    /// </summary>
    private bool _isOpen;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isOpen
    {
      get { return _isOpen; }
      set { _isOpen = value; }
    }
    
    /// <summary>
    /// Elements go one per tag-5 entry and are appended on read. Note that tag 5 sits between
    /// scalar tags 4 and 6, and tag order does not affect decoding.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EpData> _datalist = new global::System.Collections.Generic.List<EpData>();
    [global::ProtoBuf.ProtoMember(5, Name=@"datalist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EpData> datalist
    {
      get { return _datalist; }
    }
  
    private int _currency;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currency
    {
      get { return _currency; }
      set { _currency = value; }
    }
    private bool _isHighgoods;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isHighgoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isHighgoods
    {
      get { return _isHighgoods; }
      set { _isHighgoods = value; }
    }
    private int _hightype;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hightype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hightype
    {
      get { return _hightype; }
      set { _hightype = value; }
    }
    /// <summary>
    /// opentime and starttime are raw strings at tags 9 and 10. Nothing here parses them, so their
    /// format is whatever the sender chose, and both default to "".
    /// </summary>
    private string _opentime = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"opentime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string opentime
    {
      get { return _opentime; }
      set { _opentime = value; }
    }
    private string _starttime = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"starttime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string starttime
    {
      get { return _starttime; }
      set { _starttime = value; }
    }
    /// <summary>
    /// An int at tag 11. A value of 0 is not written and reads back as 0.
    /// </summary>
    private int _lefttime;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lefttime
    {
      get { return _lefttime; }
      set { _lefttime = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SellInfo")]
  public partial class SellInfo : pb::IExtensible
  {
    public SellInfo() {}
    
    private int _shipid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shipid
    {
      get { return _shipid; }
      set { _shipid = value; }
    }
    /// <summary>
    /// A message-typed member that defaults to null. It is skipped when null, and after
    /// deserialization it is null whenever tag 2 was absent.
    /// </summary>
    private Cargo _cargo;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cargo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Cargo cargo
    {
      get { return _cargo; }
      set { _cargo = value; }
    }
    /// <summary>
    /// An int at tag 3. Since 0 is the default and is never written, a reader sees 0 whether the
    /// sender set 0 or left error unset.
    /// </summary>
    private int _error;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int error
    {
      get { return _error; }
      set { _error = value; }
    }
    private int _profit;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"profit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int profit
    {
      get { return _profit; }
      set { _profit = value; }
    }
    private int _sale;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sale
    {
      get { return _sale; }
      set { _sale = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
}

#endregion
