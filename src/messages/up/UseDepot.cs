/*
 * Protobuf-net message with one optional int stockId as varint field 1, skipped on write when it
 * is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"UseDepot")]
    public class UseDepot : global::ProtoBuf.IExtensible
    {
        private int _stockId;
        [ProtoMember(1, IsRequired = false, Name=@"stockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int stockId
        {
            get { return _stockId; }
            set { _stockId = value; }
        }

#region IExtensible
        /// <summary>
        /// Keeps fields with unknown numbers through a read and re-write.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
