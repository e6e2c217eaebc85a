/*
 * Protobuf-net message with captainid (field 1) and kungfuid (field 2), both optional varint ints,
 * plus a repeated list of IdNum entries in field 3. Its first two fields share Annul's numbers and
 * types; zero ints are omitted on write.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"UpKungfu")]
    public class UpKungfu : global::ProtoBuf.IExtensible
    {
        private int _captainid;
        private int _kungfuid;
        /// <summary>
        /// Never null and never replaced; entries are added in place and each is written as a
        /// separate field-3 submessage.
        /// </summary>
        private readonly List<messages.up.IdNum> _stocklist = new List<messages.up.IdNum>();
        [ProtoMember(1, IsRequired = false, Name=@"captainid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int captainid
        {
            get { return _captainid; }
            set { _captainid = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"kungfuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int kungfuid
        {
            get { return _kungfuid; }
            set { _kungfuid = value; }
        }
        [ProtoMember(3, Name=@"stocklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<messages.up.IdNum> stocklist
        {
            get { return _stocklist; }
        }

#region IExtensible
        /// <summary>
        /// Stores unrecognised fields for re-serialization.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
