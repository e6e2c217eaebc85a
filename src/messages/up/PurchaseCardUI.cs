/*
 * Declares a message with no fields, so an instance encodes as zero bytes and only its type is
 * meaningful; unknown fields go to the extension object.
 */
using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// PurchaseCardUI request. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PurchaseCardUI")]
    public class PurchaseCardUI : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
