/*
 * Sends a list of integer ids as packed repeated field 1, so every id shares a single tag and
 * length prefix.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// TreasureChoose request: keep the instance loot entries with these ids.
    /// </summary>
    [Serializable, ProtoContract(Name=@"TreasureChoose")]
    public class TreasureChoose : global::ProtoBuf.IExtensible
    {
        private readonly List<int> _idlist = new List<int>();
        /// <summary>
        /// With Packed, the list [3, 300] encodes as 0x0A 0x03 0x03 0xAC 0x02, and an empty list
        /// writes nothing at all.
        /// </summary>
        [ProtoMember(1, Name=@"idlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> idlist
        {
            get { return _idlist; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
