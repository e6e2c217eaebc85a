/*
 * Defines PkJoin, a protobuf-net message holding two optional UserBrief sub-messages, sos and
 * help, under field numbers 1 and 2.
 */
using System;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PkJoin")]
	public class PkJoin : global::ProtoBuf.IExtensible
	{
		public PkJoin() {}
		
		private global::messages.down.UserBrief _sos = null;
		/// <summary>
		/// Both UserBrief fields default to null, are skipped on write when null, and come back
		/// null when absent, so a reader must check each one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public global::messages.down.UserBrief sos
		{
			get { return _sos; }
			set { _sos = value; }
		}
		private global::messages.down.UserBrief _help = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"help", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public global::messages.down.UserBrief help
		{
			get { return _help; }
			set { _help = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
