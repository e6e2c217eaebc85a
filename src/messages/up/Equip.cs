/*
 * Protobuf-net message with three optional varint ints: shipid (field 1), stockId (field 2) and
 * captainid (field 3). Each is omitted when 0; Unequip uses the same field numbers and types, so
 * the two encode identical bytes for identical values and the bytes alone do not tell them apart.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"Equip")]
    public class Equip : global::ProtoBuf.IExtensible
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
        /// Keeps unknown fields for re-serialization.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
