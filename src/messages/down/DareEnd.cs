/*
 * Two optional varint ints, win and rank, make up the DareEnd contract, and each reads as 0 when
 * absent.
 */
using System;
using ProtoBuf;

namespace messages.down {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DareEnd")]
  public class DareEnd : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// win is an int rather than a bool, so any int value is accepted; 0 is the default and is
    /// never written.
    /// </summary>
    private int _win;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int win
    {
      get { return _win; }
      set { _win = value; }
    }

    private int _rank;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
