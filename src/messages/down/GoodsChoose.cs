/*
 * Declares GoodsChoose as an empty protobuf-net contract that writes zero bytes unless unknown
 * fields were kept from input.
 */
using System;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoodsChoose")]
	public class GoodsChoose : global::ProtoBuf.IExtensible
	{
		public GoodsChoose() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
