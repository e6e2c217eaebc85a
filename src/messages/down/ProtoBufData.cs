/*
 * Defines protobuf-net message contracts in the messages.down namespace, covering whispers, user
 * lookup, purchase and card catalogues with their confirmations, VIP and first-recharge rewards,
 * and a camp-profit notice. Each class is a plain data holder that protobuf-net builds through its
 * public parameterless constructor and then fills field by field from the stream, so these types
 * contain no logic of their own. Scalars start at string.Empty, 0 or false, and repeated fields
 * are getter-only lists that the serializer appends into. Every class implements IExtensible, so
 * fields it does not declare survive a read-then-write round trip. All tags here are 15 or below,
 * which keeps each field key to one byte on the wire.
 */
namespace messages.down
{
  /// <summary>
  /// Carries a name, a server and a list of WhisperData entries under tags 1 to 3; its layout is
  /// identical to WriteWhisper's, so bytes written from one type read correctly as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReadWhisper")]
  public class ReadWhisper : global::ProtoBuf.IExtensible
  {
    public ReadWhisper() {}

    /// <summary>
    /// Starts as string.Empty to match the DefaultValueAttribute below; protobuf-net omits a value
    /// equal to that default, so a receiver cannot tell an empty name from an absent one.
    /// </summary>
    private string _name = string.Empty;
    /// <summary>
    /// Tag 1 with a string value is written with key byte (1&lt;&lt;3)|2 = 0x0A, followed by the
    /// length and the UTF-8 bytes; renumbering this tag breaks compatibility with peers that use
    /// the old number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name
    {
      get => _name;
      set => _name = value;
    }
    private string _server = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string server
    {
      get => _server;
      set => _server = value;
    }
    /// <summary>
    /// Readonly and getter-only, so protobuf-net adds decoded entries to this existing instance
    /// instead of assigning a new list; merging a second payload into the same object therefore
    /// appends rather than replaces, and an empty list writes nothing to the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WhisperData> _chatList = new global::System.Collections.Generic.List<WhisperData>();
    [global::ProtoBuf.ProtoMember(3, Name=@"chatList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WhisperData> chatList
    {
      get => _chatList;
    }
    /// <summary>
    /// Starts null and is only allocated by the call below when createIfMissing is true; it holds
    /// any fields read from the wire that this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that hands the backing field by ref to protobuf-net,
    /// which creates the store on demand and otherwise returns whatever is already there, so
    /// unknown tags are kept across a round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same three tags and types as ReadWhisper, so the two types can be swapped on the wire without
  /// loss; a change to one's layout must be matched in the other to keep that true.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WriteWhisper")]
  public class WriteWhisper : global::ProtoBuf.IExtensible
  {
    public WriteWhisper() {}

    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name
    {
      get => _name;
      set => _name = value;
    }
    private string _server = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string server
    {
      get => _server;
      set => _server = value;
    }
    private readonly global::System.Collections.Generic.List<WhisperData> _chatList = new global::System.Collections.Generic.List<WhisperData>();
    [global::ProtoBuf.ProtoMember(3, Name=@"chatList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WhisperData> chatList
    {
      get => _chatList;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a single optional roleid string at tag 1; an empty roleid is not written, so the encoded
  /// message is then zero bytes long.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserFinder")]
  public class UserFinder : global::ProtoBuf.IExtensible
  {
    public UserFinder() {}

    private string _roleid = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string roleid
    {
      get => _roleid;
      set => _roleid = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps a repeated list of its own nested ProductInfo entries at tag 1; each entry is encoded as
  /// a length-delimited submessage with key byte 0x0A.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PurchaseUI")]
  public class PurchaseUI : global::ProtoBuf.IExtensible
  {
    public PurchaseUI() {}

    /// <summary>
    /// Typed to PurchaseUI.ProductInfo and not to the card catalogue's type of the same contract
    /// name; the two nested classes declare different fields under the same tags.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PurchaseUI.ProductInfo> _productList = new global::System.Collections.Generic.List<PurchaseUI.ProductInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"productList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PurchaseUI.ProductInfo> productList
    {
      get => _productList;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      /// <summary>
      /// Catalogue entry with fourteen optional fields; the contract name ProductInfo is shared
      /// with PurchaseCardUI.ProductInfo, but tag 6 here is an int while there it is a string, so
      /// entries from one list cannot be decoded as the other.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProductInfo")]
    public class ProductInfo : global::ProtoBuf.IExtensible
    {
      public ProductInfo() {}
      
      private string _id = string.Empty;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string id
      {
        get => _id;
        set => _id = value;
      }
      private string _currency = string.Empty;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string currency
      {
        get => _currency;
        set => _currency = value;
      }
      /// <summary>
      /// TwosComplement encodes the int as a plain varint: for example, 300 becomes key 0x18 then
      /// 0xAC 0x02, and 0 is omitted as the default.
      /// </summary>
      private int _tongbao = default(int);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int tongbao
      {
        get => _tongbao;
        set => _tongbao = value;
      }
      private string _resid = string.Empty;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string resid
      {
        get => _resid;
        set => _resid = value;
      }
      /// <summary>
      /// Like the other int fields here, an absent order reads back as 0, so zero cannot be told
      /// apart from a value that was never sent.
      /// </summary>
      private int _order = default(int);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int order
      {
        get => _order;
        set => _order = value;
      }
      /// <summary>
      /// Tag 6 carries an int here, while the same tag in PurchaseCardUI.ProductInfo carries the
      /// name string; this is the tag where the two ProductInfo layouts first differ.
      /// </summary>
      private int _limitType = default(int);
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"limitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int limitType
      {
        get => _limitType;
        set => _limitType = value;
      }
      private int _limitNum = default(int);
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"limitNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int limitNum
      {
        get => _limitNum;
        set => _limitNum = value;
      }
      private int _usedNum = default(int);
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"usedNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int usedNum
      {
        get => _usedNum;
        set => _usedNum = value;
      }
      /// <summary>
      /// A negative value under TwosComplement is sign-extended to 64 bits before varint encoding,
      /// so -1 costs ten bytes on the wire plus the key.
      /// </summary>
      private int _lefttime = default(int);
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int lefttime
      {
        get => _lefttime;
        set => _lefttime = value;
      }
      /// <summary>
      /// true is written as key (10&lt;&lt;3)|0 = 0x50 followed by 0x01; false equals the default
      /// and is not written at all.
      /// </summary>
      private bool _super = default(bool);
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"super", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
      public bool super
      {
        get => _super;
        set => _super = value;
      }
      private string _intro = string.Empty;
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string intro
      {
        get => _intro;
        set => _intro = value;
      }
      private string _body = string.Empty;
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string body
      {
        get => _body;
        set => _body = value;
      }
      private string _feeType = string.Empty;
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"feeType", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string feeType
      {
        get => _feeType;
        set => _feeType = value;
      }
      /// <summary>
      /// The highest tag in this entry, with key byte 14&lt;&lt;3 = 0x70; a new field added here
      /// would need the next unused number to stay compatible.
      /// </summary>
      private int _fee = default(int);
      [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int fee
      {
        get => _fee;
        set => _fee = value;
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Declares no fields, so an instance serializes to zero bytes; any fields a sender includes are
  /// kept only in the extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Purchase")]
  public class Purchase : global::ProtoBuf.IExtensible
  {
    public Purchase() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reports balances as longs alongside a list of item updates and three int values; updateItem
  /// sits at tag 3, which moves firstRecharge, vipLevel and vtb to tags 4 to 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PurchaseOK")]
  public class PurchaseOK : global::ProtoBuf.IExtensible
  {
    public PurchaseOK() {}

    /// <summary>
    /// long width with TwosComplement, so values beyond the int range round-trip here; the field of
    /// the same name in PurchaseCardUI.ProductInfo is only an int.
    /// </summary>
    private long _feiqian = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long feiqian
    {
      get => _feiqian;
      set => _feiqian = value;
    }
    private long _tongbao = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long tongbao
    {
      get => _tongbao;
      set => _tongbao = value;
    }
    /// <summary>
    /// Repeated submessages appended in wire order; each element is its own length-delimited block
    /// under key 0x1A.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UpdateItem> _updateItem = new global::System.Collections.Generic.List<UpdateItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UpdateItem> updateItem
    {
      get => _updateItem;
    }
    /// <summary>
    /// Tag 4 here but tag 3 in PurchaseCardOK, so code that copies between the two confirmations
    /// must go by property name and not by tag.
    /// </summary>
    private int _firstRecharge = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"firstRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int firstRecharge
    {
      get => _firstRecharge;
      set => _firstRecharge = value;
    }
    private int _vipLevel = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int vipLevel
    {
      get => _vipLevel;
      set => _vipLevel = value;
    }
    private int _vtb = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vtb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int vtb
    {
      get => _vtb;
      set => _vtb = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Card catalogue counterpart of PurchaseUI, with the same list-at-tag-1 shape but its own nested
  /// entry type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PurchaseCardUI")]
  public class PurchaseCardUI : global::ProtoBuf.IExtensible
  {
    public PurchaseCardUI() {}
    
    private readonly global::System.Collections.Generic.List<PurchaseCardUI.ProductInfo> _productList = new global::System.Collections.Generic.List<PurchaseCardUI.ProductInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"productList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PurchaseCardUI.ProductInfo> productList
    {
      get => _productList;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      /// <summary>
      /// Twelve optional fields; tags 1 to 5 match PurchaseUI.ProductInfo in name and type, and
      /// from tag 6 onward the layouts diverge.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProductInfo")]
    public class ProductInfo : global::ProtoBuf.IExtensible
    {
      public ProductInfo() {}

      private string _id = string.Empty;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string id
      {
        get => _id;
        set => _id = value;
      }
      private string _currency = string.Empty;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string currency
      {
        get => _currency;
        set => _currency = value;
      }
      private int _tongbao = default(int);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int tongbao
      {
        get => _tongbao;
        set => _tongbao = value;
      }
      private string _resid = string.Empty;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string resid
      {
        get => _resid;
        set => _resid = value;
      }
      private int _order = default(int);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int order
      {
        get => _order;
        set => _order = value;
      }
      /// <summary>
      /// A string at tag 6, encoded with key byte (6&lt;&lt;3)|2 = 0x32; a decoder expecting the
      /// int limitType at this tag would see a length-delimited value instead of a varint.
      /// </summary>
      private string _name = string.Empty;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string name
      {
        get => _name;
        set => _name = value;
      }
      private int _day = default(int);
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int day
      {
        get => _day;
        set => _day = value;
      }
      private int _leftday = default(int);
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"leftday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int leftday
      {
        get => _leftday;
        set => _leftday = value;
      }
      /// <summary>
      /// Only an int here, while PurchaseOK and PurchaseCardOK carry feiqian as a long; the varint
      /// bytes match for values within the int range.
      /// </summary>
      private int _feiqian = default(int);
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int feiqian
      {
        get => _feiqian;
        set => _feiqian = value;
      }
      private string _body = string.Empty;
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string body
      {
        get => _body;
        set => _body = value;
      }
      private string _feeType = string.Empty;
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"feeType", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string feeType
      {
        get => _feeType;
        set => _feeType = value;
      }
      private int _fee = default(int);
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int fee
      {
        get => _fee;
        set => _fee = value;
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Has no declared fields and encodes to zero bytes; received fields end up in the extension
  /// store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PurchaseCard")]
  public class PurchaseCard : global::ProtoBuf.IExtensible
  {
    public PurchaseCard() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same fields as PurchaseOK minus updateItem, so feiqian and tongbao stay at tags 1 and 2, and
  /// firstRecharge, vipLevel and vtb shift down to tags 3 to 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PurchaseCardOK")]
  public class PurchaseCardOK : global::ProtoBuf.IExtensible
  {
    public PurchaseCardOK() {}
    
    private long _feiqian = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long feiqian
    {
      get => _feiqian;
      set => _feiqian = value;
    }
    private long _tongbao = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long tongbao
    {
      get => _tongbao;
      set => _tongbao = value;
    }
    /// <summary>
    /// Tag 3 here, which PurchaseOK uses for the updateItem list; the two confirmations are not
    /// interchangeable on the wire.
    /// </summary>
    private int _firstRecharge = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"firstRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int firstRecharge
    {
      get => _firstRecharge;
      set => _firstRecharge = value;
    }
    private int _vipLevel = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int vipLevel
    {
      get => _vipLevel;
      set => _vipLevel = value;
    }
    private int _vtb = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vtb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int vtb
    {
      get => _vtb;
      set => _vtb = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A string id followed by two optional ints; when both ints are 0 only the id is written, and
  /// when the id is also empty nothing is written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SIdNumNum")]
  public class SIdNumNum : global::ProtoBuf.IExtensible
  {
    public SIdNumNum() {}

    private string _id = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string id
    {
      get => _id;
      set => _id = value;
    }
    private int _num = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num
    {
      get => _num;
      set => _num = value;
    }
    /// <summary>
    /// Tag 3 varint with key byte 0x18; num and num2 each default to 0 independently.
    /// </summary>
    private int _num2 = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num2
    {
      get => _num2;
      set => _num2 = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a single repeated int list, written in packed form.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipUI")]
  public class VipUI : global::ProtoBuf.IExtensible
  {
    public VipUI() {}

    /// <summary>
    /// Packed writes every int in one length-delimited block: for example, [1, 2, 300] becomes key
    /// 0x0A, length 4, then 01 02 AC 02, where an unpacked list would repeat the key before each
    /// value.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _vipList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"vipList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
    public global::System.Collections.Generic.List<int> vipList
    {
      get => _vipList;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs an int level at tag 1 with a repeated item-update list at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVipGift")]
  public class GetVipGift : global::ProtoBuf.IExtensible
  {
    public GetVipGift() {}

    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int level
    {
      get => _level;
      set => _level = value;
    }
    /// <summary>
    /// Getter-only, like the other lists in this file, so decoded elements are appended to the
    /// existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UpdateItem> _updateItem = new global::System.Collections.Generic.List<UpdateItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UpdateItem> updateItem
    {
      get => _updateItem;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A repeated IdNum list at tag 1 followed by an int at tag 2; the same int sits at tag 2 in
  /// GetFirstRecharge as well.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FirstRechargeUI")]
  public class FirstRechargeUI : global::ProtoBuf.IExtensible
  {
    public FirstRechargeUI() {}

    /// <summary>
    /// An empty list writes nothing, so a message with no entries and firstRecharge of 0 is zero
    /// bytes long.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IdNum> _itemlist = new global::System.Collections.Generic.List<IdNum>();
    [global::ProtoBuf.ProtoMember(1, Name=@"itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IdNum> itemlist
    {
      get => _itemlist;
    }
    
    private int _firstRecharge = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"firstRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int firstRecharge
    {
      get => _firstRecharge;
      set => _firstRecharge = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Shares FirstRechargeUI's tag layout of a list at 1 and firstRecharge at 2, with UpdateItem in
  /// place of IdNum as the element type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFirstRecharge")]
  public class GetFirstRecharge : global::ProtoBuf.IExtensible
  {
    public GetFirstRecharge() {}

    private readonly global::System.Collections.Generic.List<UpdateItem> _updateItem = new global::System.Collections.Generic.List<UpdateItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UpdateItem> updateItem
    {
      get => _updateItem;
    }
    
    private int _firstRecharge = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"firstRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int firstRecharge
    {
      get => _firstRecharge;
      set => _firstRecharge = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Declares no fields and serializes to zero bytes; any data it carries can only be reached
  /// through the extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PurchaseWeixin")]
  public class PurchaseWeixin : global::ProtoBuf.IExtensible
  {
    public PurchaseWeixin() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries one opaque msg string at tag 1 that this class stores without parsing or checking.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PurchaseWeixinOrder")]
  public class PurchaseWeixinOrder : global::ProtoBuf.IExtensible
  {
    public PurchaseWeixinOrder() {}

    /// <summary>
    /// Passed through unchanged; an empty msg is omitted from the wire and reads back as
    /// string.Empty.
    /// </summary>
    private string _msg = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string msg
    {
      get => _msg;
      set => _msg = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Mixes two strings with int and long fields at tags 1 to 6; profit is an int, while profit1 and
  /// profit2 are longs.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampProfitToast")]
  public class CampProfitToast : global::ProtoBuf.IExtensible
  {
    public CampProfitToast() {}

    private string _server = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string server
    {
      get => _server;
      set => _server = value;
    }
    private string _rolename = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string rolename
    {
      get => _rolename;
      set => _rolename = value;
    }
    /// <summary>
    /// Plain varint at tag 3; a campid of 0 is not written and reads back as 0.
    /// </summary>
    private int _campid = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int campid
    {
      get => _campid;
      set => _campid = value;
    }
    private int _profit = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"profit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int profit
    {
      get => _profit;
      set => _profit = value;
    }
    /// <summary>
    /// long with TwosComplement, so a value such as 3,000,000,000 (larger than int.MaxValue) is
    /// kept here but would not fit the int-typed profit at tag 4.
    /// </summary>
    private long _profit1 = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"profit1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long profit1
    {
      get => _profit1;
      set => _profit1 = value;
    }
    private long _profit2 = default(long);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"profit2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long profit2
    {
      get => _profit2;
      set => _profit2 = value;
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
