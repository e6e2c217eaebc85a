/*
 * Describes one ActInfo record for protobuf-net: an id, two goodsid/factor pairs, fooId, num,
 * money and status. The ints are varint-encoded, while factor1 and factor2 are fixed four-byte
 * floats. Every field is optional, so zeros are left off the wire. ActWeekUpdate carries a list of
 * these records.
 */
using System;
using ProtoBuf;

namespace messages.down {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActInfo")]
  public class ActInfo : global::ProtoBuf.IExtensible
  {
    
    private int _id;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// goodsid1 and factor1 are independent optional fields. Either can arrive without the other,
    /// in which case the missing one reads as 0.
    /// </summary>
    private int _goodsid1;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsid1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int goodsid1
    {
      get { return _goodsid1; }
      set { _goodsid1 = value; }
    }

    private float _factor1;
    
    /// <summary>
    /// FixedSize writes the float as four bytes whatever its value, so 1.5f costs four bytes plus
    /// the tag byte rather than a variable-length varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"factor1", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    public float factor1
    {
      get { return _factor1; }
      set { _factor1 = value; }
    }

    private int _goodsid2;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goodsid2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int goodsid2
    {
      get { return _goodsid2; }
      set { _goodsid2 = value; }
    }

    private float _factor2;
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"factor2", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    public float factor2
    {
      get { return _factor2; }
      set { _factor2 = value; }
    }

    private int _fooId;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fooId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fooId
    {
      get { return _fooId; }
      set { _fooId = value; }
    }

    private int _num;
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }

    private int _money;
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }

    private int _status;
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Holds any tags this record does not declare, so they are kept when a decoded record is
    /// written out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
