/*
 * Protobuf-net contract for one ship, with eleven optional wire fields and a data property that is
 * not serialized. data is resolved from id through managers.data.ShipData.GetShipById on first
 * read and then cached in _data, so id must hold its final value before anything reads data.
 * Numeric fields at 0 and the two nested messages at null are left off the wire.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// One ship. shipid names this ship, id its row in the ship table; captain is the captainid of
    /// its captain (0 for none) and captainDetail that captain.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ShipDetail")]
    [global::System.Serializable]
    public class ShipDetail : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This property has no ProtoMember, so it is never serialized; it is a client-side lookup.
        /// </summary>
        private protobufdata.Param.Ship _data = null;
        /// <summary>
        /// The property has no setter, so only this getter can fill the cache.
        /// </summary>
        public protobufdata.Param.Ship data
        {
            get
            {
                // Looked up by id on first read and kept, so set id before reading it.
                if (_data == null)
                {
                    // If the lookup returns null, _data stays null and the next read calls
                    // GetShipById again; once it returns non-null, later changes to id do not
                    // refresh it.
                    _data = managers.data.ShipData.GetShipById(id);
                }

                return _data;
            }
        }

        /// <summary>
        /// shipid and id are separate fields 1 and 2, and only id drives the data lookup.
        /// </summary>
        private int _shipid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shipid
        {
            get { return _shipid; }
            set { _shipid = value; }
        }

        /// <summary>
        /// id is the key that data uses for its lookup; protobuf-net never reads data, so decoding
        /// a reply does not trigger the lookup.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _exp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        /// <summary>
        /// life and lifemax are decoded independently, and nothing here clamps one against the
        /// other.
        /// </summary>
        private int _life;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int life
        {
            get { return _life; }
            set { _life = value; }
        }

        private int _lifemax;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lifemax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lifemax
        {
            get { return _lifemax; }
            set { _lifemax = value; }
        }

        /// <summary>
        /// power and volume are plain ints; as TwosComplement varints, a negative value takes ten
        /// bytes.
        /// </summary>
        private int _power;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int power
        {
            get { return _power; }
            set { _power = value; }
        }

        private int _volume;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"volume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        /// <summary>
        /// captain holds an int key and captainDetail holds the decoded CaptainInfo; both are
        /// optional, so either can be present without the other.
        /// </summary>
        private int _captain;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"captain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int captain
        {
            get { return _captain; }
            set { _captain = value; }
        }

        /// <summary>
        /// Null when field 10 is absent.
        /// </summary>
        private CaptainInfo _captainDetail = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"captainDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CaptainInfo captainDetail
        {
            get { return _captainDetail; }
            set { _captainDetail = value; }
        }

        private Cargo _cargo = null;
        /// <summary>
        /// Null when the hold is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"cargo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Cargo cargo
        {
            get { return _cargo; }
            set { _cargo = value; }
        }
        /// <summary>
        /// The extension object stays null until protobuf-net asks for it with createIfMissing
        /// true, which it does when unknown fields arrive.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
