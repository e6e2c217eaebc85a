/*
 * Declares a protobuf-net message with no fields, so an instance serializes to zero bytes and any
 * received fields go into the extension object.
 */
using System;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"LeaveRoad")]
	public class LeaveRoad : IExtensible
	{
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
