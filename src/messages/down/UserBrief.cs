/*
 * Defines UserBrief as a protobuf-net message of fifteen fields with tags from 2 to 21, numbered
 * in an order unrelated to their declaration order. It holds four strings (plat, server, name,
 * resid), nine ints, and the repeated lists shiplist and treasure. Wire identity comes only from
 * the tag numbers: reordering declarations changes nothing on the wire, but renumbering a tag
 * breaks existing peers. The lists are created once and filled by appending during decode. Scalars
 * are set through their setters and skipped on write when they equal their defaults.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace messages.down
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserBrief")]
public class UserBrief : global::ProtoBuf.IExtensible
{
	public UserBrief() {}
	
	private int _campid;
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int campid
	{
		get { return _campid; }
		set { _campid = value; }
	}
	/// <summary>
	/// Each ShipDetail goes out as its own tag-8 record; decoding appends to this list instead of
	/// replacing it.
	/// </summary>
	private readonly global::System.Collections.Generic.List<ShipDetail> _shiplist = new global::System.Collections.Generic.List<ShipDetail>();
	[global::ProtoBuf.ProtoMember(8, Name=@"shiplist", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<ShipDetail> shiplist
	{
		get { return _shiplist; }
	}
  
	/// <summary>
	/// Booty entries are written as repeated tag-9 records and appended on decode, in the order
	/// they arrive.
	/// </summary>
	private readonly global::System.Collections.Generic.List<Booty> _treasure = new global::System.Collections.Generic.List<Booty>();
	[global::ProtoBuf.ProtoMember(9, Name=@"treasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<Booty> treasure
	{
		get { return _treasure; }
	}
  
	private int _roleLevel;
	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int roleLevel
	{
		get { return _roleLevel; }
		set { _roleLevel = value; }
	}
	private string _plat = "";
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"plat", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string plat
	{
		get { return _plat; }
		set { _plat = value; }
	}
	private string _server = "";
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string server
	{
		get { return _server; }
		set { _server = value; }
	}
	private string _name = "";
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string name
	{
		get { return _name; }
		set { _name = value; }
	}
	private string _resid = "";
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string resid
	{
		get { return _resid; }
		set { _resid = value; }
	}
	private int _power;
	[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int power
	{
		get { return _power; }
		set { _power = value; }
	}
	private int _lifemax;
	[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"lifemax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int lifemax
	{
		get { return _lifemax; }
		set { _lifemax = value; }
	}
	private int _attack;
	[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int attack
	{
		get { return _attack; }
		set { _attack = value; }
	}
	private int _defense;
	[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int defense
	{
		get { return _defense; }
		set { _defense = value; }
	}
	private int _aSpd;
	[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"aSpd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int aSpd
	{
		get { return _aSpd; }
		set { _aSpd = value; }
	}
	private int _isSeaking;
	/// <summary>
	/// isSeaking is an int here, as in the chat messages, so it can carry values other than 0 and
	/// 1.
	/// </summary>
	[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"isSeaking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int isSeaking
	{
		get { return _isSeaking; }
		set { _isSeaking = value; }
	}
	private int _treasureNum;
	/// <summary>
	/// treasureNum is an independent int, not derived from treasure.Count: a message can send three
	/// Booty records with treasureNum 0, and nothing here reconciles the two. Tag 21 needs a
	/// two-byte key, because (21&lt;&lt;3)|0 = 168 is above 127.
	/// </summary>
	[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"treasureNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int treasureNum
	{
		get { return _treasureNum; }
		set { _treasureNum = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	/// <summary>
	/// Keeps fields with tags this class doesn't declare, so they survive a decode-then-encode
	/// round trip.
	/// </summary>
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
#endregion
