/*
 * Describes, for protobuf-net, an ActBossWatch message with six optional int fields, a repeated
 * list of nested RankInfo records and a damageSum total. Deserialization fills ranklist by
 * appending each RankInfo it reads to the list the object already owns, so entries keep their wire
 * order. Zero ints and empty strings are omitted on write and come back as 0 and "" when absent.
 * The outer message and each RankInfo keep unrecognised tags in their own separate extension
 * objects.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActBossWatch")]
  public class ActBossWatch : global::ProtoBuf.IExtensible
  {
    
    private int _id;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private int _fooId;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fooId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fooId
    {
      get { return _fooId; }
      set { _fooId = value; }
    }

    private int _num;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }

    private int _life;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int life
    {
      get { return _life; }
      set { _life = value; }
    }

    private int _lifemax;
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lifemax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int lifemax
    {
      get { return _lifemax; }
      set { _lifemax = value; }
    }

    private int _money;
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }

    /// <summary>
    /// The list is readonly and created with the object, so ranklist is never null. Callers add or
    /// clear entries rather than replace the list, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::messages.down.ActBossWatch.RankInfo> _ranklist = new global::System.Collections.Generic.List<global::messages.down.ActBossWatch.RankInfo>();
    /// <summary>
    /// Tag 8 comes after damageSum's tag 7, even though ranklist is declared first. protobuf-net
    /// matches fields by tag number, so the order of members in the class has no effect on
    /// decoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"ranklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::messages.down.ActBossWatch.RankInfo> ranklist
    {
      get { return _ranklist; }
    }
  
    
    /// <summary>
    /// This nested contract shares the name RankInfo with nested types in other messages, but it is
    /// a separate CLR type. Entries built for one message's list cannot be added to another's.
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

      /// <summary>
      /// It starts as the empty string, so a record with no server field reads back as "" rather
      /// than null; rolename below behaves the same way.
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

      private int _damage;
      
      /// <summary>
      /// Each entry carries its own damage, separate from the outer damageSum.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int damage
      {
        get { return _damage; }
        set { _damage = value; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// damageSum is decoded as its own field and is not computed from ranklist. If a sender sets
    /// them independently, it can differ from the sum of the entries' damage values.
    /// </summary>
    private int _damageSum;
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"damageSum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int damageSum
    {
      get { return _damageSum; }
      set { _damageSum = value; }
    }

    /// <summary>
    /// This store belongs to the outer message only; unknown tags inside a RankInfo go to that
    /// entry's own store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
