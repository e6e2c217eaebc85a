/*
 * Protobuf-net message pairing an int id (field 1, varint) with a bool isBirth (field 2). The bool
 * goes out as a varint of 0 or 1, and false, like an id of 0, equals the DefaultValue and is not
 * written at all.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"Boatyard")]
    public class Boatyard : global::ProtoBuf.IExtensible
    {
        private int _id;
        private bool _isBirth;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"isBirth", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isBirth
        {
            get { return _isBirth; }
            set { _isBirth = value; }
        }

#region IExtensible
        /// <summary>
        /// Keeps unrecognised fields so a round trip does not drop them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
