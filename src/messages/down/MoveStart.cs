/*
 * Defines MoveStart, a protobuf-net message with an int x, a list of SellInfo entries, and two
 * Booty lists, treasure and rawTreasure, under field numbers 1 to 4. The lists start empty and
 * have no setters, so deserialization fills them in place.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MoveStart")]
	public class MoveStart : global::ProtoBuf.IExtensible
	{
		public MoveStart() {}
		
		private int _x = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}
		private readonly global::System.Collections.Generic.List<global::messages.down.SellInfo> _updateShip = new global::System.Collections.Generic.List<global::messages.down.SellInfo>();
		/// <summary>
		/// Unlike the updateShip lists in ChooseEnd and PkEnd, this one holds SellInfo entries, not
		/// UpdateShip ones. Code shared across those messages cannot treat the three lists alike.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"updateShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.SellInfo> updateShip
		{
			get { return _updateShip; }
		}
		
		private readonly global::System.Collections.Generic.List<global::messages.down.Booty> _treasure = new global::System.Collections.Generic.List<global::messages.down.Booty>();
		[global::ProtoBuf.ProtoMember(3, Name=@"treasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.Booty> treasure
		{
			get { return _treasure; }
		}
		
		private readonly global::System.Collections.Generic.List<global::messages.down.Booty> _rawTreasure = new global::System.Collections.Generic.List<global::messages.down.Booty>();
		/// <summary>
		/// rawTreasure and treasure share the Booty type but use separate numbers 4 and 3, so
		/// entries never cross between them on read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"rawTreasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.Booty> rawTreasure
		{
			get { return _rawTreasure; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
