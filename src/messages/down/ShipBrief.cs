/*
 * Defines ShipBrief as a protobuf-net message with server, name and campid at tags 1 to 3 and a
 * ShipDetail sub-message at tag 4. Its first three tags and formats match CaptainBrief's, so the
 * two layouts differ on the wire only from tag 4 onward. Unknown tags go to the extension store.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace messages.down
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShipBrief")]
public class ShipBrief : global::ProtoBuf.IExtensible
{
	public ShipBrief() {}
	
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
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int campid
	{
		get { return _campid; }
		set { _campid = value; }
	}
	private ShipDetail _shipDetail;
	/// <summary>
	/// shipDetail is written as a nested length-delimited record with key (4&lt;&lt;3)|2 = 34. It
	/// stays null when no tag-4 record arrives, so readers must check it.
	/// </summary>
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shipDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute(null)]
	public ShipDetail shipDetail
	{
		get { return _shipDetail; }
		set { _shipDetail = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
#endregion
