/*
 * Defines PkEnd, a protobuf-net message with nine fields numbered 1 to 9. It holds an int win, a
 * CaptainInfo list, two bool flags, a Booty list, two optional ChooseInfo sub-messages, an int
 * zone and an UpdateShip list. It reuses the ChooseInfo type that ChooseUpdate carries, so both
 * messages decode fighter data the same way. Lists start empty, sub-messages start null, and
 * default values are left off the wire.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PkEnd")]
	public class PkEnd : global::ProtoBuf.IExtensible
	{
		public PkEnd() {}
		
		private int _win = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int win
		{
			get { return _win; }
			set { _win = value; }
		}
		private readonly global::System.Collections.Generic.List<global::messages.down.CaptainInfo> _updateCaptain = new global::System.Collections.Generic.List<global::messages.down.CaptainInfo>();
		/// <summary>
		/// Written as one length-delimited CaptainInfo entry per item under field 2, in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"updateCaptain", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.CaptainInfo> updateCaptain
		{
			get { return _updateCaptain; }
		}
		
		private bool _isSelectbooty = default(bool);
		/// <summary>
		/// isSelectbooty and isShowexp default to false and are written only when true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isSelectbooty", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool isSelectbooty
		{
			get { return _isSelectbooty; }
			set { _isSelectbooty = value; }
		}
		private bool _isShowexp = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isShowexp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool isShowexp
		{
			get { return _isShowexp; }
			set { _isShowexp = value; }
		}
		private readonly global::System.Collections.Generic.List<global::messages.down.Booty> _bootyItem = new global::System.Collections.Generic.List<global::messages.down.Booty>();
		/// <summary>
		/// bootyItem is its own Booty list, separate from the updateGoods and updateTreasure lists
		/// inside fighter1 and fighter2. Nothing here copies entries between them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"bootyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.Booty> bootyItem
		{
			get { return _bootyItem; }
		}
		
		private global::messages.down.ChooseInfo _fighter1 = null;
		/// <summary>
		/// This ChooseInfo uses field 6 here but field 1 in ChooseUpdate, because field numbers are
		/// local to each message. Null is skipped on write and stays null on read, so check before
		/// use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fighter1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public global::messages.down.ChooseInfo fighter1
		{
			get { return _fighter1; }
			set { _fighter1 = value; }
		}
		private global::messages.down.ChooseInfo _fighter2 = null;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fighter2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public global::messages.down.ChooseInfo fighter2
		{
			get { return _fighter2; }
			set { _fighter2 = value; }
		}
		private int _zone = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int zone
		{
			get { return _zone; }
			set { _zone = value; }
		}
		private readonly global::System.Collections.Generic.List<global::messages.down.UpdateShip> _updateShip = new global::System.Collections.Generic.List<global::messages.down.UpdateShip>();
		/// <summary>
		/// Appended to in place on read, like every list here. A PkEnd with no ship updates writes
		/// nothing for field 9.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, Name=@"updateShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.UpdateShip> updateShip
		{
			get { return _updateShip; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
}
