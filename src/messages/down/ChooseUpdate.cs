/*
 * Defines ChooseUpdate, a protobuf-net message with two optional ChooseInfo sub-messages, fighter1
 * and fighter2, under field numbers 1 and 2.
 */
using System;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChooseUpdate")]
	public class ChooseUpdate : global::ProtoBuf.IExtensible
	{
		public ChooseUpdate() {}
		
		private global::messages.down.ChooseInfo _fighter1 = null;
		/// <summary>
		/// Defaults to null, and a null sub-message is not written. After a read, either fighter is
		/// null whenever the sender left it unset, so check before use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fighter1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public global::messages.down.ChooseInfo fighter1
		{
			get { return _fighter1; }
			set { _fighter1 = value; }
		}
		private global::messages.down.ChooseInfo _fighter2 = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fighter2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public global::messages.down.ChooseInfo fighter2
		{
			get { return _fighter2; }
			set { _fighter2 = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
