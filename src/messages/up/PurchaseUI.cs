/*
 * An empty message type that serializes to nothing, with an extension object that keeps any fields
 * a sender adds.
 */
using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// PurchaseUI request. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PurchaseUI")]
    public class PurchaseUI : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
