/*
 * Protobuf-net message combining an id (field 1), a packed list of ship ints (field 2), a list of
 * IdNum entries (field 3) and a count (field 4). The two lists are readonly and exposed only
 * through getters, so callers fill them in place and the deserializer appends into them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"Compose")]
    public class Compose : global::ProtoBuf.IExtensible
    {
        private int _id;
        /// <summary>
        /// Packed: all ints go into one length-delimited record of back-to-back varints instead of
        /// one tagged record each.
        /// </summary>
        private readonly List<int> _shiplist = new List<int>();
        /// <summary>
        /// IdNum entries are submessages, which cannot be packed, so each is written as a separate
        /// field-3 record.
        /// </summary>
        private readonly List<messages.up.IdNum> _stocklist = new List<messages.up.IdNum>();
        private int _count;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, Name=@"shiplist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> shiplist
        {
            get { return _shiplist; }
        }
        [ProtoMember(3, Name=@"stocklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<messages.up.IdNum> stocklist
        {
            get { return _stocklist; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

#region IExtensible
        /// <summary>
        /// Holds fields this class does not declare so they survive a round trip.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
