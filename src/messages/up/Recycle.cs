/*
 * Protobuf-net message with a single repeated field 1 of IdNum entries, each written as a separate
 * length-delimited submessage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"Recycle")]
    public class Recycle : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created eagerly and never replaced; deserialization appends to it, and an empty list
        /// contributes no bytes.
        /// </summary>
        private readonly List<messages.up.IdNum> _stocklist = new List<messages.up.IdNum>();
        [ProtoMember(1, Name=@"stocklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
