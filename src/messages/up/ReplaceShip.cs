/*
 * Protobuf-net message whose one field is a packed list of ints, masterList, field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"ReplaceShip")]
    public class ReplaceShip : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Packed means the ints are written as varints inside one length-delimited record; the
        /// list is readonly, so callers and the deserializer add to it in place.
        /// </summary>
        private readonly List<int> _masterList = new List<int>();
        [ProtoMember(1, Name=@"masterList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> masterList
        {
            get { return _masterList; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
