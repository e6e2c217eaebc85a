/*
 * Declares PkAniEnd as an empty protobuf-net contract, writing zero bytes unless unknown fields
 * from input were kept.
 */
using System;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PkAniEnd")]
	public class PkAniEnd : global::ProtoBuf.IExtensible
	{
		public PkAniEnd() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
