/*
 * Holds a protobuf-net pair of a goods id and how many are held. Both fields are optional varints,
 * and zero, their default, is never written, so a zero count and an absent one decode alike.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// The goods in one ship's hold.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Cargo")]
    [global::System.Serializable]
    public class Cargo : global::ProtoBuf.IExtensible
    {
        private int _goodsid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goodsid
        {
            get { return _goodsid; }
            set { _goodsid = value; }
        }

        private int _num;
        /// <summary>
        /// Count as a varint; for example, 150 encodes as the two bytes 0x96 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// Holds unknown fields so they survive a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
