/*
 * Request contract whose single int field, cityid, protobuf-net writes as a tag-1 varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// EpCity request: the trade prices of the city with this id.
    /// </summary>
    [Serializable, ProtoContract(Name=@"EpCity")]
    public class EpCity : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A cityid of 0 is not written, so the receiver reads 0 from an empty body.
        /// </summary>
        private int _cityid;
        [ProtoMember(1, IsRequired = false, Name=@"cityid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cityid
        {
            get { return _cityid; }
            set { _cityid = value; }
        }

#region IExtensible
        /// <summary>
        /// Store for unknown fields read in.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
