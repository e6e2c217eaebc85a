/*
 * Holds the two integers of an unlock request for protobuf-net, which writes goodsid as field 1
 * and currency as field 2 and keeps any undeclared fields in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ExUnlock request: unlock the goods with this id, paid in the given currency.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ExUnlock")]
    public class ExUnlock : global::ProtoBuf.IExtensible
    {
        private int _goodsid;
        /// <summary>
        /// A goodsid of 0 equals DefaultValue and is left off the wire, so a reader gets 0 whether
        /// it was set or not; goodsid 5 encodes as 0x08 0x05.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"goodsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int goodsid
        {
            get { return _goodsid; }
            set { _goodsid = value; }
        }

        private int _currency;
        /// <summary>
        /// Field 2 uses tag byte 0x10, so currency 3 encodes as 0x10 0x03.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
