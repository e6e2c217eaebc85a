/*
 * Packs two strings for protobuf-net, purchaseData in field 1 and signature in field 2; the class
 * passes both through unchanged and performs no checks itself.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// Purchase request: a store receipt and its signature, for the server to verify before it
    /// grants anything.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Purchase")]
    public class Purchase : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts empty, and an empty value equals DefaultValue and is not written, so an unset
        /// receipt and an empty one look the same to the receiver.
        /// </summary>
        private string _purchaseData = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"purchaseData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string purchaseData
        {
            get { return _purchaseData; }
            set { _purchaseData = value; }
        }

        private string _signature = string.Empty;
        /// <summary>
        /// Field 2 strings use tag byte 0x12 followed by the UTF-8 byte length; as with
        /// purchaseData, an empty signature is left out.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
