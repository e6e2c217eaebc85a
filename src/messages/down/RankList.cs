/*
 * Models a ranking page as protobuf-net messages. RankList holds a repeated list of RankInfo
 * entries plus type, userorder, pagenum and pagecount; each RankInfo can hold two RankMax
 * sub-messages (shipmax and captainmax) and a packed list of ints. Decoding runs top-down: the
 * reader builds a RankList, appends one RankInfo for each tag-1 record, and inside each entry
 * builds a RankMax when tag 15 or 16 appears. Both nested classes live inside RankList, so outside
 * code names them RankList.RankInfo and RankList.RankMax. Every int and long defaults to 0 and
 * every string to empty, and each is omitted on write when it equals that default.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace messages.down
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankList")]
public class RankList : global::ProtoBuf.IExtensible
{
	public RankList() {}
	
	/// <summary>
	/// The list is created once and exposed through a getter with no setter, so the deserializer
	/// adds decoded entries to this same instance. Decoding into an object that already holds
	/// entries appends to them rather than replacing them, and entries keep their arrival order.
	/// </summary>
	private readonly global::System.Collections.Generic.List<RankInfo> _ranklist = new global::System.Collections.Generic.List<RankInfo>();
	/// <summary>
	/// Each RankInfo is written as its own length-delimited record with key (1&lt;&lt;3)|2 = 10. An
	/// empty list writes nothing, and three entries write three records.
	/// </summary>
	[global::ProtoBuf.ProtoMember(1, Name=@"ranklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<RankInfo> ranklist
	{
		get { return _ranklist; }
	}
  
	private int _type;
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int type
	{
		get { return _type; }
		set { _type = value; }
	}
	private int _userorder;
	/// <summary>
	/// userorder, pagenum and pagecount are independent ints; nothing here checks that pagenum lies
	/// within pagecount or that userorder matches any rank in ranklist.
	/// </summary>
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userorder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int userorder
	{
		get { return _userorder; }
		set { _userorder = value; }
	}
	private int _pagenum;
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pagenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int pagenum
	{
		get { return _pagenum; }
		set { _pagenum = value; }
	}
	private int _pagecount;
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pagecount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValueAttribute(default(int))]
	public int pagecount
	{
		get { return _pagecount; }
		set { _pagecount = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


	/// <summary>
	/// RankMax groups id, quality and capacity at tags 1 to 3. RankInfo uses the same three names
	/// at tags 11 to 13 for its own values and also nests two RankMax instances, so the same name
	/// can appear at two levels of one entry.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankMax")]
	public class RankMax : global::ProtoBuf.IExtensible
	{
		public RankMax() {}
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _quality;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		private int _capacity;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int capacity
		{
			get { return _capacity; }
			set { _capacity = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// RankInfo is a single entry of ranklist. Its fields decode independently, so an entry can
	/// carry rank and rolename while shipmax, captainmax and kungfulist stay unset.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfo")]
	public class RankInfo : global::ProtoBuf.IExtensible
	{
		public RankInfo() {}
		
		private int _rank;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		private int _campid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int campid
		{
			get { return _campid; }
			set { _campid = value; }
		}
		private string _server = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string server
		{
			get { return _server; }
			set { _server = value; }
		}
		private string _rolename = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string rolename
		{
			get { return _rolename; }
			set { _rolename = value; }
		}
		private string _guildname = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guildname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string guildname
		{
			get { return _guildname; }
			set { _guildname = value; }
		}
		private long _value;
		/// <summary>
		/// value, value2 and value3 are long, so their TwosComplement varints can reach ten bytes:
		/// 1,000,000 takes three bytes after its key, and -1 takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(long))]
		public long value
		{
			get { return _value; }
			set { _value = value; }
		}
		private long _value2;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(long))]
		public long value2
		{
			get { return _value2; }
			set { _value2 = value; }
		}
		private long _value3;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"value3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(long))]
		public long value3
		{
			get { return _value3; }
			set { _value3 = value; }
		}
		private string _roleid = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private int _assignedId;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"assignedId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int assignedId
		{
			get { return _assignedId; }
			set { _assignedId = value; }
		}
		private int _id;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _quality;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		private int _capacity;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int capacity
		{
			get { return _capacity; }
			set { _capacity = value; }
		}
		private int _roleLevel;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}
		private RankMax _shipmax;
		/// <summary>
		/// shipmax and captainmax stay null until tag 15 or 16 arrives or a value is assigned, so
		/// code that reads their quality or capacity must handle null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"shipmax", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public RankMax shipmax
		{
			get { return _shipmax; }
			set { _shipmax = value; }
		}
		private RankMax _captainmax;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"captainmax", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public RankMax captainmax
		{
			get { return _captainmax; }
			set { _captainmax = value; }
		}
		private int _power;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int power
		{
			get { return _power; }
			set { _power = value; }
		}
		/// <summary>
		/// Like ranklist, this list has no setter, so decoded values are appended to the existing
		/// instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _kungfulist = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Packed encoding puts all the ints in one length-delimited block. For example, [1, 2,
		/// 300] becomes key (18&lt;&lt;3)|2 = 146 (varint bytes 0x92 0x01), then length 4, then
		/// 0x01, 0x02 and 0xAC 0x02; an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, Name=@"kungfulist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
		public global::System.Collections.Generic.List<int> kungfulist
		{
			get { return _kungfulist; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
}
#endregion
