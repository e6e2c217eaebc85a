/*
 * Sends a task id in field 1 and a bool, isForced, in field 2; protobuf-net writes each only when
 * it differs from its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// RewardTaskChange request: swap the bounty task with this id for a new one. isForced pays
    /// for the swap.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RewardTaskChange")]
    public class RewardTaskChange : global::ProtoBuf.IExtensible
    {
        private int _id;
        /// <summary>
        /// An id of 0 is omitted, like every int field here with a DefaultValue of 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private bool _isForced;
        /// <summary>
        /// The bool is a one-byte varint: false is the default and is not written, while true
        /// encodes as 0x10 0x01, so leaving it unset means false.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"isForced", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isForced
        {
            get { return _isForced; }
            set { _isForced = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
