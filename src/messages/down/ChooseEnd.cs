/*
 * Defines ChooseEnd, a protobuf-net message with an int win and four repeated sub-message lists:
 * CaptainInfo entries, two Booty lists and UpdateShip entries. The nested types are declared
 * elsewhere in messages.down and are each written as length-delimited entries. All lists exist
 * from construction and have no setter, so readers can iterate them without null checks, and
 * deserialization adds to them in place.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChooseEnd")]
	public class ChooseEnd : global::ProtoBuf.IExtensible
	{
		public ChooseEnd() {}
		
		private int _win = default(int);
		/// <summary>
		/// A win of zero is omitted on the wire, so the receiver sees the same 0 whether it was
		/// sent or not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int win
		{
			get { return _win; }
			set { _win = value; }
		}
		private readonly global::System.Collections.Generic.List<global::messages.down.CaptainInfo> _updateCaptain = new global::System.Collections.Generic.List<global::messages.down.CaptainInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"updateCaptain", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.CaptainInfo> updateCaptain
		{
			get { return _updateCaptain; }
		}
		
		private readonly global::System.Collections.Generic.List<global::messages.down.Booty> _updateGoods = new global::System.Collections.Generic.List<global::messages.down.Booty>();
		/// <summary>
		/// updateGoods and updateTreasure share the Booty type but sit under the distinct numbers 3
		/// and 4. Entries therefore stay in the list they were written to when read back.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"updateGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.Booty> updateGoods
		{
			get { return _updateGoods; }
		}
		
		private readonly global::System.Collections.Generic.List<global::messages.down.Booty> _updateTreasure = new global::System.Collections.Generic.List<global::messages.down.Booty>();
		[global::ProtoBuf.ProtoMember(4, Name=@"updateTreasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.Booty> updateTreasure
		{
			get { return _updateTreasure; }
		}
		
		/// <summary>
		/// Holds UpdateShip entries, the same element type as PkEnd.updateShip, under field 5 here
		/// rather than 9.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::messages.down.UpdateShip> _updateShip = new global::System.Collections.Generic.List<global::messages.down.UpdateShip>();
		[global::ProtoBuf.ProtoMember(5, Name=@"updateShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.UpdateShip> updateShip
		{
			get { return _updateShip; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
