/*
 * Carries one chat line as a protobuf-net message with eight optional fields at tags 1 to 8: the
 * strings name, server, msg and roleid, the ints vipLevel, isSeaking and titleId, and the bool
 * gamemaster. The tag numbers are the wire identity. Renaming a property leaves the bytes
 * unchanged, but renumbering a tag or changing its DataFormat breaks decoding by any peer using
 * the old layout. Fields equal to their defaults are not written, and incoming tags that aren't
 * declared here are kept in the extension store.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace messages.down
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatMessageCamp")]
public class ChatMessageCamp : global::ProtoBuf.IExtensible
{
	public ChatMessageCamp() {}
	
	private string _name = "";
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string name
	{
		get { return _name; }
		set { _name = value; }
	}
	private string _server = "";
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string server
	{
		get { return _server; }
		set { _server = value; }
	}
	private string _msg = "";
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string msg
	{
		get { return _msg; }
		set { _msg = value; }
	}
	private int _vipLevel;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int vipLevel
	{
		get { return _vipLevel; }
		set { _vipLevel = value; }
	}
	private bool _gamemaster;
	/// <summary>
	/// DataFormat.Default encodes a bool as a varint 0 or 1; false matches the default and is left
	/// off the wire.
	/// </summary>
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gamemaster", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
	public bool gamemaster
	{
		get { return _gamemaster; }
		set { _gamemaster = value; }
	}
	private int _isSeaking;
	/// <summary>
	/// isSeaking is declared int, not bool, so it can hold any integer rather than just two states.
	/// </summary>
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isSeaking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int isSeaking
	{
		get { return _isSeaking; }
		set { _isSeaking = value; }
	}
	private int _titleId;
	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int titleId
	{
		get { return _titleId; }
		set { _titleId = value; }
	}
	private string _roleid = "";
	/// <summary>
	/// roleid sits at tag 8 here but at tag 10 in ChatMessagePrivate, so the two classes don't
	/// share a layout past tag 7.
	/// </summary>
	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string roleid
	{
		get { return _roleid; }
		set { _roleid = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	/// <summary>
	/// protobuf-net calls this explicit implementation to keep unknown fields; the store is created
	/// lazily and only when createIfMissing is true.
	/// </summary>
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
#endregion
