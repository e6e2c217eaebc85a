/*
 * Protobuf-net message with no declared fields: it writes an empty payload unless unknown fields
 * were kept from an earlier read.
 */
using System;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"HangFast")]
    public class HangFast : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
