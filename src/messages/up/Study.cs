/*
 * Protobuf-net message pairing captainid (optional varint, field 1) with a repeated list of IdNum
 * entries in field 2.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"Study")]
    public class Study : global::ProtoBuf.IExtensible
    {
        private int _captainid;
        /// <summary>
        /// Readonly with a getter only: callers add entries to it, deserialization appends into it,
        /// and each entry is written as its own field-2 submessage; an empty list writes nothing.
        /// </summary>
        private readonly List<messages.up.IdNum> _stocklist = new List<messages.up.IdNum>();
        [ProtoMember(1, IsRequired = false, Name=@"captainid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int captainid
        {
            get { return _captainid; }
            set { _captainid = value; }
        }
        [ProtoMember(2, Name=@"stocklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<messages.up.IdNum> stocklist
        {
            get { return _stocklist; }
        }

#region IExtensible
        /// <summary>
        /// Unknown fields are kept here and written back out.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
