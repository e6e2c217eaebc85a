/*
 * Protobuf-net message whose only field is a repeated list of IdNum entries under field number 1,
 * each entry written as its own length-delimited submessage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"BuyDirect")]
    public class BuyDirect : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created up front, with no setter: protobuf-net adds decoded entries to this
        /// same list, so an empty list writes nothing and never reads back as null.
        /// </summary>
        private readonly List<messages.up.IdNum> _itemlist = new List<messages.up.IdNum>();
        [ProtoMember(1, Name=@"itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<messages.up.IdNum> itemlist
        {
            get { return _itemlist; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
