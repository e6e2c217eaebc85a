/*
 * Carries a private chat line as a protobuf-net message. Its first seven fields use the same
 * names, tags and formats as ChatMessageCamp, followed by receive and receiveId at tags 8 and 9
 * and roleid at 10. Because tag 8 means roleid in one class and receive in the other, decoding a
 * ChatMessageCamp payload as this class puts its roleid into receive. Every field is optional and
 * is skipped on write when it equals its default. Tags this class doesn't declare go to the
 * extension store.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace messages.down
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatMessagePrivate")]
public class ChatMessagePrivate : global::ProtoBuf.IExtensible
{
	public ChatMessagePrivate() {}
	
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
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gamemaster", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
	public bool gamemaster
	{
		get { return _gamemaster; }
		set { _gamemaster = value; }
	}
	private int _isSeaking;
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
	private string _receive = "";
	/// <summary>
	/// receive and receiveId are separate strings with empty defaults, and nothing here requires
	/// them to be set together, so a message can carry one without the other.
	/// </summary>
	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"receive", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string receive
	{
		get { return _receive; }
		set { _receive = value; }
	}
	private string _receiveId = "";
	[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"receiveId", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string receiveId
	{
		get { return _receiveId; }
		set { _receiveId = value; }
	}
	private string _roleid = "";
	/// <summary>
	/// Tag 10 with the length-delimited wire type gives key (10&lt;&lt;3)|2 = 82, which is still
	/// one byte. Tags 16 and above would need two-byte keys, for example (16&lt;&lt;3)|2 = 130.
	/// </summary>
	[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValueAttribute("")]
	public string roleid
	{
		get { return _roleid; }
		set { _roleid = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	/// <summary>
	/// protobuf-net stores fields with unrecognised tags here, so re-serializing the object writes
	/// them back out; the store stays null until one is needed.
	/// </summary>
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
#endregion
