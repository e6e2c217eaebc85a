/*
 * Reply contract that protobuf-net reads into an optional nested CaptainInfo under tag 1 and a
 * repeated list of UpdateItem entries under tag 2. The two fields are independent, so either one
 * can be absent or empty.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
    /// <summary>
    /// Reply to UseCaptainExp: the captain after the cards and the cards left.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UseCaptainExp")]
    [global::System.Serializable]
    public class UseCaptainExp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A reference field that defaults to null. When the reply has no tag 1 it stays null, so
        /// readers must check it before use.
        /// </summary>
        private CaptainInfo _updateCaptain;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"updateCaptain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CaptainInfo updateCaptain
        {
            get { return _updateCaptain; }
            set { _updateCaptain = value; }
        }

        /// <summary>
        /// Getter-only and created up front, so it is never null. Reading appends entries to it,
        /// and an empty list is not written.
        /// </summary>
        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UpdateItem> updateItem
        {
            get { return _updateItem; }
        }
        /// <summary>
        /// Store for unknown fields from a read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
