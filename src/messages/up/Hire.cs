/*
 * Protobuf-net message carrying pubid as optional varint field 1; a 0 is skipped on write and read
 * back as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"Hire")]
    public class Hire : global::ProtoBuf.IExtensible
    {
        private int _pubid;
        [ProtoMember(1, IsRequired = false, Name=@"pubid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pubid
        {
            get { return _pubid; }
            set { _pubid = value; }
        }

#region IExtensible
        /// <summary>
        /// Stores unknown fields so they are written back on re-serialization.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
