/*
 * Describes one event as a protobuf-net message of twelve optional fields keyed by tags 1 to 12:
 * ten ints, including the x and y pair, and the strings name and guildname. Every int uses
 * TwosComplement, so it costs a one-byte key plus one to five bytes when non-negative and ten
 * bytes when negative. A field holding 0 is omitted. The deserializer fills properties through
 * their setters in whatever tag order it meets, and keeps unknown tags in the extension store.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace messages.down
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventInfo")]
public class EventInfo : global::ProtoBuf.IExtensible
{
	public EventInfo() {}
	
	private int _id;
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int id
	{
		get { return _id; }
		set { _id = value; }
	}
	private string _name = "";
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string name
	{
		get { return _name; }
		set { _name = value; }
	}
	private int _shipresid;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shipresid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int shipresid
	{
		get { return _shipresid; }
		set { _shipresid = value; }
	}
	private int _eventtype;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"eventtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int eventtype
	{
		get { return _eventtype; }
		set { _eventtype = value; }
	}
	private int _x;
	/// <summary>
	/// x and y are independent ints, so the point (0, 0) sends no bytes for either field and still
	/// decodes back to 0, 0.
	/// </summary>
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int x
	{
		get { return _x; }
		set { _x = value; }
	}
	private int _y;
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int y
	{
		get { return _y; }
		set { _y = value; }
	}
	private int _activeType;
	/// <summary>
	/// activeType (tag 7), eventtype (tag 4) and type (tag 8) are separate fields, and setting one
	/// does not change the others.
	/// </summary>
	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"activeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int activeType
	{
		get { return _activeType; }
		set { _activeType = value; }
	}
	private int _type;
	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int type
	{
		get { return _type; }
		set { _type = value; }
	}
	private string _guildname = "";
	[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guildname", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string guildname
	{
		get { return _guildname; }
		set { _guildname = value; }
	}
	private int _power;
	[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int power
	{
		get { return _power; }
		set { _power = value; }
	}
	private int _foo;
	/// <summary>
	/// foo and fooId are independent ints at tags 11 and 12. Tag 12 as a varint has key
	/// (12&lt;&lt;3)|0 = 96, which is one byte, so a value of 5 costs two bytes in total.
	/// </summary>
	[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"foo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int foo
	{
		get { return _foo; }
		set { _foo = value; }
	}
	private int _fooId;
	[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"fooId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int fooId
	{
		get { return _fooId; }
		set { _fooId = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	/// <summary>
	/// Unknown incoming tags are kept here, so a round trip through this class doesn't drop fields
	/// added by a newer peer.
	/// </summary>
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
#endregion
