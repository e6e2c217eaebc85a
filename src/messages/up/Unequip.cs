/*
 * Protobuf-net message with shipid, stockId and captainid as optional varint ints in fields 1 to
 * 3. Its layout matches Equip field for field, so equal values give equal bytes and the payload
 * alone does not say which of the two it is; any field at 0 is omitted.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"Unequip")]
    public class Unequip : global::ProtoBuf.IExtensible
    {
        private int _shipid;
        private int _stockId;
        private int _captainid;
        [ProtoMember(1, IsRequired = false, Name=@"shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int shipid
        {
            get { return _shipid; }
            set { _shipid = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"stockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int stockId
        {
            get { return _stockId; }
            set { _stockId = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"captainid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int captainid
        {
            get { return _captainid; }
            set { _captainid = value; }
        }

#region IExtensible
        /// <summary>
        /// Keeps unknown fields across a round trip.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
