/*
 * Protobuf-net message with a repeated list of IdNum entries in field 1 and an optional varint
 * captainid in field 2, the reverse of Study's numbering.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"UpStar")]
    public class UpStar : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is declared first and carries field 1; protobuf-net orders output by field
        /// number, so moving declarations does not change the bytes, but renumbering does.
        /// </summary>
        private readonly List<messages.up.IdNum> _stocklist = new List<messages.up.IdNum>();
        [ProtoMember(1, Name=@"stocklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<messages.up.IdNum> stocklist
        {
            get { return _stocklist; }
        }
        private int _captainid;
        [ProtoMember(2, IsRequired = false, Name=@"captainid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int captainid
        {
            get { return _captainid; }
            set { _captainid = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
