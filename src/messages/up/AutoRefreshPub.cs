/*
 * Protobuf-net message with two optional ints, quality (field 1) and count (field 2), written as
 * varints. TwosComplement means a negative value takes ten bytes on the wire, and a value of 0 is
 * omitted because it matches the DefaultValue.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"AutoRefreshPub")]
    public class AutoRefreshPub : global::ProtoBuf.IExtensible
    {
        private int _quality;
        private int _count;
        [ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

#region IExtensible
        /// <summary>
        /// Unknown fields read from the wire land here and are written back out on
        /// re-serialization.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
