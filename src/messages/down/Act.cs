/*
 * Defines Act, a protobuf-net message with eleven int fields, two packed int lists and a list of
 * the nested ScatterInfo message. Every int uses TwosComplement varints and defaults to zero. A
 * zero value is left off the wire, and a missing field reads back as zero. The three lists are
 * created empty with the object, have no setter, and are filled in place when the message is read.
 * Field numbers the class does not declare are kept in the extension object, so they survive a
 * read followed by a write.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Act")]
	public class Act : global::ProtoBuf.IExtensible
	{
		public Act() {}
		private int _round = default(int);
		/// <summary>
		/// Field number 1 is what identifies round on the wire, and the Name string is only schema
		/// metadata. Renaming the property is harmless, but renumbering it breaks every peer.
		/// TwosComplement writes a plain varint: 5 takes one byte, while -1 takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int round
		{
			get { return _round; }
			set { _round = value; }
		}
		/// <summary>
		/// A zero type is never written, so a receiver cannot tell a zero sent on purpose from one
		/// left unset; the same holds for every int in Act.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _shipid = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int shipid
		{
			get { return _shipid; }
			set { _shipid = value; }
		}
		private int _life = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int life
		{
			get { return _life; }
			set { _life = value; }
		}
		private readonly global::System.Collections.Generic.List<int> _kungfu = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Packed encoding writes the whole list under one tag as a length-prefixed run of varints.
		/// For example, [3, 7, 200] becomes a length of 4, then one byte each for 3 and 7 and two
		/// bytes for 200. Because the list has no setter, reading into an object that already holds
		/// items appends to them rather than replacing them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name=@"kungfu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
		public global::System.Collections.Generic.List<int> kungfu
		{
			get { return _kungfu; }
		}
	  
		/// <summary>
		/// objId through objKungfu repeat the types and encodings of fields 3 to 6 under their own
		/// numbers 7 to 10.
		/// </summary>
		private int _objId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"objId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int objId
		{
			get { return _objId; }
			set { _objId = value; }
		}
		private int _objShipid = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"objShipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int objShipid
		{
			get { return _objShipid; }
			set { _objShipid = value; }
		}
		private int _objLife = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"objLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int objLife
		{
			get { return _objLife; }
			set { _objLife = value; }
		}
		private readonly global::System.Collections.Generic.List<int> _objKungfu = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Packed like kungfu, and likewise appended to, not replaced, when input is merged into an
		/// existing instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, Name=@"objKungfu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
		public global::System.Collections.Generic.List<int> objKungfu
		{
			get { return _objKungfu; }
		}
		
		private int _effect = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"effect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int effect
		{
			get { return _effect; }
			set { _effect = value; }
		}
		private int _damage = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int damage
		{
			get { return _damage; }
			set { _damage = value; }
		}
		private readonly global::System.Collections.Generic.List<Act.ScatterInfo> _scatter = new global::System.Collections.Generic.List<Act.ScatterInfo>();
		/// <summary>
		/// Each ScatterInfo is written as its own length-delimited entry under field 13; packing is
		/// not used because it applies only to scalar values. An empty list writes nothing and
		/// reads back empty, never null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, Name=@"scatter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Act.ScatterInfo> scatter
		{
			get { return _scatter; }
		}
		
		private int _restoreLife = default(int);
		/// <summary>
		/// restoreLife takes field 14, and numbers 1 through 14 are all in use, so any new Act
		/// field needs a number above 14.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"restoreLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int restoreLife
		{
			get { return _restoreLife; }
			set { _restoreLife = value; }
		}
		/// <summary>
		/// Holds fields read from the wire whose numbers Act does not declare. It stays null until
		/// the library calls GetExtensionObject with createIfMissing set to true, so a message
		/// without unknown fields carries no extra storage.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
		
		/// <summary>
		/// Nested contract for one entry of scatter, with three int fields numbered 1 to 3. These
		/// numbers are scoped to ScatterInfo and do not clash with Act's own fields 1 to 3.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScatterInfo")]
		public class ScatterInfo : global::ProtoBuf.IExtensible
		{
			public ScatterInfo() {}
			
			private int _shipid = default(int);
			/// <summary>
			/// Zero is skipped here as in Act, so an entry with shipid, life and damage all zero
			/// encodes as an empty sub-message.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int shipid
			{
				get { return _shipid; }
				set { _shipid = value; }
			}
			private int _life = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int life
			{
				get { return _life; }
				set { _life = value; }
			}
			private int _damage = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
	}

}
