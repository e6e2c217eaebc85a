/*
 * Sends a captain id in field 1 and a repeated list of IdNum entries in field 2; each list entry
 * is written as its own length-prefixed element, in list order.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// UseCaptainExp request: a captain id plus stock id and count pairs of captain EXP cards.
    /// </summary>
    [Serializable, ProtoContract(Name=@"UseCaptainExp")]
    public class UseCaptainExp : global::ProtoBuf.IExtensible
    {
        private int _captainid;
        /// <summary>
        /// The list's backing field is declared before the captainid property, but tags come only
        /// from the ProtoMember attributes, so this order has no effect on the wire.
        /// </summary>
        private readonly List<messages.up.IdNum> _stocklist = new List<messages.up.IdNum>();
        /// <summary>
        /// A captainid of 0 is omitted, so it reads back as 0 whether it was set or not.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"captainid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int captainid
        {
            get { return _captainid; }
            set { _captainid = value; }
        }
        /// <summary>
        /// The list has no setter, so callers add entries; on read, protobuf-net appends into this
        /// instance, and an empty list writes no bytes.
        /// </summary>
        [ProtoMember(2, Name=@"stocklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<messages.up.IdNum> stocklist
        {
            get { return _stocklist; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
