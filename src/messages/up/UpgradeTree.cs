/*
 * Protobuf-net message with one optional bool, isBirth, field 1, written as a varint 0 or 1; false
 * is the DefaultValue and is not written, so an empty payload means false.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"UpgradeTree")]
    public class UpgradeTree : global::ProtoBuf.IExtensible
    {
        private bool _isBirth;
        [ProtoMember(1, IsRequired = false, Name=@"isBirth", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isBirth
        {
            get { return _isBirth; }
            set { _isBirth = value; }
        }

#region IExtensible
        /// <summary>
        /// Holds unrecognised fields so they are written back out.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
