/*
 * Request contract with an int rank under tag 1 and a bool isForced under tag 2. protobuf-net
 * writes both only when they differ from their defaults of 0 and false.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// Dare request: challenge the ladder rank given. isForced pays to skip the cooldown.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Dare")]
    public class Dare : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A rank of 0 is not written and reads back as 0.
        /// </summary>
        private int _rank;
        [ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        /// <summary>
        /// The default is false, and false is not written, so only a forced challenge adds tag 2 to
        /// the message.
        /// </summary>
        private bool _isForced;
        [ProtoMember(2, IsRequired = false, Name=@"isForced", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isForced
        {
            get { return _isForced; }
            set { _isForced = value; }
        }

#region IExtensible
        /// <summary>
        /// Unknown-field store, created on demand.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
