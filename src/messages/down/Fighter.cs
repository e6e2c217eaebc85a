/*
 * Defines Fighter, the protobuf-net message Pk carries in its fighter1 and fighter2 fields. It
 * holds six ints, four strings and a list of ShipDetail sub-messages. Strings start as the empty
 * string and ints as zero, and values equal to those defaults are left off the wire. As a result,
 * a field that is absent on read keeps its empty or zero starting value rather than becoming null.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Fighter")]
	public class Fighter : global::ProtoBuf.IExtensible
	{
		public Fighter() {}
		
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _plat = string.Empty;
		/// <summary>
		/// Strings use DataFormat.Default, which writes UTF-8 bytes after a length prefix. An empty
		/// plat matches the DefaultValue of "" and is skipped, so empty and absent read back alike.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"plat", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string plat
		{
			get { return _plat; }
			set { _plat = value; }
		}
		private string _server = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string server
		{
			get { return _server; }
			set { _server = value; }
		}
		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _campid = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int campid
		{
			get { return _campid; }
			set { _campid = value; }
		}
		private string _resid = string.Empty;
		/// <summary>
		/// resid is a string like plat, server, name and guildname, with the same empty-string
		/// default and skip rule.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string resid
		{
			get { return _resid; }
			set { _resid = value; }
		}
		private int _roleLevel = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}
		private string _guildname = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guildname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string guildname
		{
			get { return _guildname; }
			set { _guildname = value; }
		}
		private readonly global::System.Collections.Generic.List<global::messages.down.ShipDetail> _shiplist = new global::System.Collections.Generic.List<global::messages.down.ShipDetail>();
		/// <summary>
		/// shiplist is not packed: each ShipDetail is its own length-delimited entry under field 9.
		/// Reading into an existing Fighter appends to any ships already in the list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, Name=@"shiplist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.ShipDetail> shiplist
		{
			get { return _shiplist; }
		}
		
		private int _power = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int power
		{
			get { return _power; }
			set { _power = value; }
		}
		private int _foo = default(int);
		/// <summary>
		/// foo and fooId are plain ints under fields 11 and 12, with the same zero-skipping rule as
		/// the other ints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"foo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int foo
		{
			get { return _foo; }
			set { _foo = value; }
		}
		private int _fooId = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"fooId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int fooId
		{
			get { return _fooId; }
			set { _fooId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
