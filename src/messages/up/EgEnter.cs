/*
 * Request contract with no fields, so protobuf-net writes it as an empty body and the message type
 * carries the whole request.
 */
using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// EgEnter request. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"EgEnter")]
    public class EgEnter : global::ProtoBuf.IExtensible
    {

#region IExtensible
        /// <summary>
        /// The only state here is this store, which holds unknown fields from a read.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
