/*
 * Holds eleven int fields that protobuf-net reads from and writes to a message named
 * ActBossUpdate, each under the tag number in its ProtoMember attribute. Every field is optional
 * and varint-encoded. A zero value is left off the wire, and a field absent on read keeps its
 * initial zero, so a receiver cannot tell a sent zero from an unsent one. Tags with no matching
 * member are kept in the extension object, so they survive a read followed by a re-write.
 */
using System;
using ProtoBuf;

namespace messages.down {
  /// <summary>
  /// The wire carries only tag numbers, so renaming the class or this Name leaves encoded bytes
  /// unchanged. Changing a ProtoMember tag number breaks compatibility with any peer still using
  /// the old number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActBossUpdate")]
  public class ActBossUpdate : global::ProtoBuf.IExtensible
  {
    
    private int _id;
    
    /// <summary>
    /// TwosComplement writes a plain varint: an id of 300 takes two bytes, while any negative value
    /// is sign-extended to 64 bits and takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private int _status;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }

    private int _fooId;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fooId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fooId
    {
      get { return _fooId; }
      set { _fooId = value; }
    }

    private int _num;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }

    private int _life;
    
    /// <summary>
    /// The setter stores any int, so how life relates to lifemax (tag 6) is left to sender and
    /// receiver; the two are decoded independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int life
    {
      get { return _life; }
      set { _life = value; }
    }

    private int _lifemax;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lifemax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int lifemax
    {
      get { return _lifemax; }
      set { _lifemax = value; }
    }

    private int _money;
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }

    private int _lefttime;
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int lefttime
    {
      get { return _lefttime; }
      set { _lefttime = value; }
    }

    private int _x;
    
    /// <summary>
    /// x, dir and speed are plain ints with no unit or range enforced here; negative values decode
    /// fine but cost ten bytes each on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }

    private int _dir;
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int dir
    {
      get { return _dir; }
      set { _dir = value; }
    }

    private int _speed;
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int speed
    {
      get { return _speed; }
      set { _speed = value; }
    }

    /// <summary>
    /// Created lazily to hold fields whose tags this class does not declare; it stays null until
    /// protobuf-net needs it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// This is an explicit interface implementation, reachable only through an IExtensible
    /// reference. With createIfMissing false it returns the current store, possibly null, without
    /// allocating.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
