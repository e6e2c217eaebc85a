/*
 * Describes a rank list for protobuf-net. ranklist holds nested RankInfo entries, and pagenum and
 * pagecount sit under tags 2 and 3. Each entry carries rank, campid, server, rolename and rank2.
 * The list decodes by appending, absent ints read as 0 and absent strings as "", and unknown tags
 * are kept per message and per entry.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DareRankList")]
  public class DareRankList : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// ranklist cannot be set, so to send a list, add entries to this instance before serializing.
    /// Decoding appends in wire order, so entry positions follow the sender's order, not the rank
    /// values.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::messages.down.DareRankList.RankInfo> _ranklist = new global::System.Collections.Generic.List<global::messages.down.DareRankList.RankInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"ranklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::messages.down.DareRankList.RankInfo> ranklist
    {
      get { return _ranklist; }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfo")]
    public class RankInfo : global::ProtoBuf.IExtensible
    {
      
      /// <summary>
      /// rank and rank2 (tag 5) are separate optional ints; the code neither sorts entries by them
      /// nor links one to the other.
      /// </summary>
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

      /// <summary>
      /// It defaults to "" rather than null, so an entry without a server field still yields a
      /// usable string; rolename works the same way.
      /// </summary>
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

      private int _rank2;
      
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rank2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int rank2
      {
        get { return _rank2; }
        set { _rank2 = value; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// pagenum and pagecount are decoded independently, and neither is checked against the other or
    /// against ranklist's length. A payload with pagenum 5 and pagecount 3 decodes without error.
    /// </summary>
    private int _pagenum;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pagenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int pagenum
    {
      get { return _pagenum; }
      set { _pagenum = value; }
    }

    private int _pagecount;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pagecount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int pagecount
    {
      get { return _pagecount; }
      set { _pagecount = value; }
    }

    /// <summary>
    /// Holds unknown tags for the outer message only; each RankInfo entry has its own store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
