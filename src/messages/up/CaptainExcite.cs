/*
 * Protobuf-net message with captainid as field 1 and type as field 2, both optional varint ints.
 * Any field left at 0 is skipped on write and reads back as 0, so a type of 0 arrives
 * indistinguishable from no type at all.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"CaptainExcite")]
    public class CaptainExcite : global::ProtoBuf.IExtensible
    {
        private int _captainid;
        private int _type;
        [ProtoMember(1, IsRequired = false, Name=@"captainid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int captainid
        {
            get { return _captainid; }
            set { _captainid = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

#region IExtensible
        /// <summary>
        /// Unknown fields from the wire are kept here and written back out.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
