/*
 * Builds a strengthen request from three fields: stockId in field 1, a repeated list of IdNum
 * entries in field 2, and a bool, tongbaoOpt, in field 3. protobuf-net writes them in tag order,
 * and each list entry becomes its own length-prefixed element.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// Strengthen request: strengthen the stock item stockId with the materials in stocklist.
    /// tongbaoOpt pays for a sure success.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Strengthen")]
    public class Strengthen : global::ProtoBuf.IExtensible
    {
        private int _stockId;
        /// <summary>
        /// A stockId of 0 is not written, which leaves field 1 absent from the message.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"stockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int stockId
        {
            get { return _stockId; }
            set { _stockId = value; }
        }

        /// <summary>
        /// The list is readonly and created at construction, so callers add entries to it;
        /// deserialization appends to the same instance, and an empty list contributes no bytes.
        /// </summary>
        private readonly List<messages.up.IdNum> _stocklist = new List<messages.up.IdNum>();
        [ProtoMember(2, Name=@"stocklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<messages.up.IdNum> stocklist
        {
            get { return _stocklist; }
        }

        private bool _tongbaoOpt;
        /// <summary>
        /// tongbaoOpt is written only when true, as 0x18 0x01; false is the default and is omitted.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"tongbaoOpt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool tongbaoOpt
        {
            get { return _tongbaoOpt; }
            set { _tongbaoOpt = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
