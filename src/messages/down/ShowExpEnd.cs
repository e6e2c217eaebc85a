/*
 * Defines ShowExpEnd, a protobuf-net message wrapping one optional Zone sub-message under field 1.
 * A null zone is not written and reads back as null. Unlike the int zone in Pk and PkEnd, this
 * zone is a full nested message.
 */
using System;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShowExpEnd")]
	public class ShowExpEnd : global::ProtoBuf.IExtensible
	{
		public ShowExpEnd() {}
		
		private global::messages.down.Zone _zone = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public global::messages.down.Zone zone
		{
			get { return _zone; }
			set { _zone = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
