/*
 * A flat protobuf-net contract named CampProfitChampion, with four optional varint ints
 * (winCampid, campid, profit, num) and two optional strings (server, rolename). Absent or zero
 * ints read back as 0, absent strings as the empty string, and unknown tags are held in the
 * extension object.
 */
using System;
using ProtoBuf;

namespace messages.down {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampProfitChampion")]
  public class CampProfitChampion : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// winCampid (tag 1) and campid (tag 4) are distinct fields with no link enforced here; each is
    /// 0 when not sent.
    /// </summary>
    private int _winCampid;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"winCampid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int winCampid
    {
      get { return _winCampid; }
      set { _winCampid = value; }
    }

    /// <summary>
    /// It is initialised to "" to match its DefaultValue, so an empty server is not written and a
    /// missing one never reads as null.
    /// </summary>
    private string _server = "";
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string server
    {
      get { return _server; }
      set { _server = value; }
    }

    private string _rolename = "";
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string rolename
    {
      get { return _rolename; }
      set { _rolename = value; }
    }

    private int _campid;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int campid
    {
      get { return _campid; }
      set { _campid = value; }
    }

    /// <summary>
    /// profit is a 32-bit int, so values above 2147483647 cannot be represented, and negative
    /// values cost ten bytes on the wire.
    /// </summary>
    private int _profit;
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"profit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int profit
    {
      get { return _profit; }
      set { _profit = value; }
    }

    private int _num;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
