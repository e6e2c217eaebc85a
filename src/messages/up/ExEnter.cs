/*
 * Request contract with one int field, cityid, written by protobuf-net as a tag-1 varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ExEnter request: open the exchange of the city with this id.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ExEnter")]
    public class ExEnter : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A cityid of 0 equals the default and is not sent.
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
        /// Store for unknown fields from a read.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
