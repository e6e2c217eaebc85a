/*
 * Defines the DareEnter contract for protobuf-net, combining scalar ints, three repeated lists and
 * one optional nested Fsa message. Tags do not follow declaration order: the lists sit at 2, 6 and
 * 7, and the scalars rank and lefttime at 4 and 5, which protobuf-net resolves by tag number
 * alone. The lists start empty and grow as entries are decoded, while peak stays null unless tag 8
 * is present. The nested RankInfo record carries rank, campid, server, rolename, power and shipmax
 * for each ranklist entry.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DareEnter")]
  public class DareEnter : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// latestRank (tag 1) and rank (tag 4) are separate fields. Both default to 0, and neither is
    /// derived from the other or from ranklist here.
    /// </summary>
    private int _latestRank;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"latestRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int latestRank
    {
      get { return _latestRank; }
      set { _latestRank = value; }
    }
    
    /// <summary>
    /// Entries are IdNum records. The list is never null, and an empty one adds nothing to the
    /// encoded message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::messages.down.IdNum> _itemlist = new global::System.Collections.Generic.List<global::messages.down.IdNum>();
    [global::ProtoBuf.ProtoMember(2, Name=@"itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::messages.down.IdNum> itemlist
    {
      get { return _itemlist; }
    }
  

    private int _awardStatus;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"awardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int awardStatus
    {
      get { return _awardStatus; }
      set { _awardStatus = value; }
    }
    
    /// <summary>
    /// This type is distinct from ActBossWatch.RankInfo and DareRankList.RankInfo despite the
    /// shared contract name; ranklist below only accepts this nested type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfo")]
    public class RankInfo : global::ProtoBuf.IExtensible
    {
      
      private int _rank;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int rank
      {
        get { return _rank; }
        set { _rank = value; }
      }

      private int _campid;
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int campid
      {
        get { return _campid; }
        set { _campid = value; }
      }

      private string _server = "";
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string server
      {
        get { return _server; }
        set { _server = value; }
      }

      private string _rolename = "";
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string rolename
      {
        get { return _rolename; }
        set { _rolename = value; }
      }

      /// <summary>
      /// power and shipmax are plain optional ints, and no relation between them is kept here.
      /// </summary>
      private int _power;
      
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int power
      {
        get { return _power; }
        set { _power = value; }
      }

      private int _shipmax;
      
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"shipmax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int shipmax
      {
        get { return _shipmax; }
        set { _shipmax = value; }
      }

      /// <summary>
      /// This is a per-entry extension store, so unknown tags on one ranklist entry stay with that
      /// entry.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tag 6 numbers this list after rank (4) and lefttime (5), though it is declared before them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::messages.down.DareEnter.RankInfo> _ranklist = new global::System.Collections.Generic.List<global::messages.down.DareEnter.RankInfo>();
    [global::ProtoBuf.ProtoMember(6, Name=@"ranklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::messages.down.DareEnter.RankInfo> ranklist
    {
      get { return _ranklist; }
    }

    /// <summary>
    /// text is a list of Fsa messages under tag 7, while peak holds a single Fsa under tag 8; the
    /// two are filled independently.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::messages.down.Fsa> _text = new global::System.Collections.Generic.List<global::messages.down.Fsa>();
    [global::ProtoBuf.ProtoMember(7, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::messages.down.Fsa> text
    {
      get { return _text; }
    }

    private int _rank;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    private int _lefttime;
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int lefttime
    {
      get { return _lefttime; }
      set { _lefttime = value; }
    }

    /// <summary>
    /// Unlike the lists, peak starts as null and stays null when tag 8 is absent, so readers must
    /// check it before use.
    /// </summary>
    private global::messages.down.Fsa _peak = null;
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"peak", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public global::messages.down.Fsa peak
    {
      get { return _peak; }
      set { _peak = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
