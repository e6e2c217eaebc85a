/*
 * The Dare contract holds two optional long fields, feiqian and tongbao, and an int lefttime. All
 * three are varint-encoded and skipped when zero.
 */
using System;
using ProtoBuf;

namespace messages.down {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dare")]
  public class Dare : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Because feiqian is a long, it holds values beyond the int range; a value of 5,000,000,000
    /// needs 33 bits and so takes five varint bytes.
    /// </summary>
    private long _feiqian;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long feiqian
    {
      get { return _feiqian; }
      set { _feiqian = value; }
    }

    private long _tongbao;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long tongbao
    {
      get { return _tongbao; }
      set { _tongbao = value; }
    }

    /// <summary>
    /// lefttime is an int rather than a long, so it tops out at 2147483647 while the two fields
    /// above do not.
    /// </summary>
    private int _lefttime;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int lefttime
    {
      get { return _lefttime; }
      set { _lefttime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
