/*
 * Sends an ordered list of Pos cells as repeated field 1; each cell is written as its own
 * length-prefixed message, in list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// SceneLine request: the route the fleet sails, the current cell first.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SceneLine")]
    public class SceneLine : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and created at construction, so callers Add cells rather than
        /// assign a list; on read, protobuf-net appends into this same instance, and an empty list
        /// writes nothing.
        /// </summary>
        private readonly List<messages.up.Pos> _line = new List<messages.up.Pos>();
        [ProtoMember(1, Name=@"line", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<messages.up.Pos> line
        {
            get { return _line; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
