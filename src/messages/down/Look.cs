/*
 * Declares Look as an empty protobuf-net contract; it writes zero bytes unless unknown fields from
 * input were kept.
 */
using System;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Look")]
	public class Look : global::ProtoBuf.IExtensible
	{
		public Look() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
