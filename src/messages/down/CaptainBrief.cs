/*
 * Holds a CaptainBrief message mapped by protobuf-net, with five optional fields keyed by tags 1
 * to 5 and an extension store for tags the class doesn't declare. A deserializer builds the object
 * through the empty constructor and then sets each property as its tag arrives. A serializer reads
 * the properties back in tag order and leaves off any field that equals its DefaultValueAttribute.
 * Each backing field starts at that same default, so a new instance and one decoded from an empty
 * payload read alike.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace messages.down
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CaptainBrief")]
public class CaptainBrief : global::ProtoBuf.IExtensible
{
	public CaptainBrief() {}
	
	private string _server = "";
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string server
	{
		get { return _server; }
		set { _server = value; }
	}
	private string _name = "";
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string name
	{
		get { return _name; }
		set { _name = value; }
	}
	private int _campid;
	/// <summary>
	/// TwosComplement writes campid as a plain varint: the value 3 becomes key (3&lt;&lt;3)|0 = 24
	/// followed by the byte 3, while any negative value takes ten bytes.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int campid
	{
		get { return _campid; }
		set { _campid = value; }
	}
	private CaptainInfo _captainDetail;
	/// <summary>
	/// captainDetail stays null until a tag-4 sub-message arrives or is assigned, so readers must
	/// check it before use.
	/// </summary>
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"captainDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute(null)]
	public CaptainInfo captainDetail
	{
		get { return _captainDetail; }
		set { _captainDetail = value; }
	}
	private int _shipsn;
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shipsn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int shipsn
	{
		get { return _shipsn; }
		set { _shipsn = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
#endregion
