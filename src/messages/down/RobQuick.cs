/*
 * Defines RobQuick as a protobuf-net message that declares no fields, so a new instance serializes
 * to zero bytes and any incoming field is kept in the extension store.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace messages.down
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RobQuick")]
public class RobQuick : global::ProtoBuf.IExtensible
{
	public RobQuick() {}
	
	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
#endregion
