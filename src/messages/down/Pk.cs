/*
 * Defines Pk, a protobuf-net message that bundles two Fighter sub-messages with an ordered list of
 * Act entries and further fields: winId, zone, timeLength and four bool flags. Protobuf keeps
 * repeated entries in wire order, so a reader gets the Act records in the sequence the sender
 * added them.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Pk")]
	public class Pk : global::ProtoBuf.IExtensible
	{
		public Pk() {}
		
		private global::messages.down.Fighter _fighter1 = null;
		/// <summary>
		/// Null by default and left off the wire when null. A Pk read from input may lack either
		/// Fighter, so check both before reading their fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fighter1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public global::messages.down.Fighter fighter1
		{
			get { return _fighter1; }
			set { _fighter1 = value; }
		}
		private global::messages.down.Fighter _fighter2 = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fighter2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public global::messages.down.Fighter fighter2
		{
			get { return _fighter2; }
			set { _fighter2 = value; }
		}
		private readonly global::System.Collections.Generic.List<global::messages.down.Act> _actionlist = new global::System.Collections.Generic.List<global::messages.down.Act>();
		/// <summary>
		/// Each Act is written as its own length-delimited entry under field 3, and actionlist[0]
		/// is the first one the sender added. With no setter, reading into a used Pk appends after
		/// the old actions.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"actionlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.Act> actionlist
		{
			get { return _actionlist; }
		}
		
		private int _winId = default(int);
		/// <summary>
		/// A winId of zero is not written, so zero cannot be told apart from an absent winId.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"winId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int winId
		{
			get { return _winId; }
			set { _winId = value; }
		}
		private int _zone = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int zone
		{
			get { return _zone; }
			set { _zone = value; }
		}
		private bool _isRobbed = default(bool);
		/// <summary>
		/// Bools are one-byte varints. False equals the default and is skipped, so only true flags
		/// appear on the wire; the same applies to isPvp, isQuick and isSpeedUp.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isRobbed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool isRobbed
		{
			get { return _isRobbed; }
			set { _isRobbed = value; }
		}
		private bool _isPvp = default(bool);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isPvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool isPvp
		{
			get { return _isPvp; }
			set { _isPvp = value; }
		}
		private int _timeLength = default(int);
		/// <summary>
		/// timeLength is an int with no unit fixed here; a zero value is skipped like the other
		/// ints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"timeLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int timeLength
		{
			get { return _timeLength; }
			set { _timeLength = value; }
		}
		private bool _isQuick = default(bool);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isQuick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool isQuick
		{
			get { return _isQuick; }
			set { _isQuick = value; }
		}
		private bool _isSpeedUp = default(bool);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"isSpeedUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool isSpeedUp
		{
			get { return _isSpeedUp; }
			set { _isSpeedUp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
