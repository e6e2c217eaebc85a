/*
 * A protobuf-net message holding one list of ints as field 1, stored packed with plain varint
 * encoding. The list has only a getter over a readonly instance, so deserialization adds values
 * into it. Through IExtensible, unknown fields are kept in extensionObject, which is created only
 * when requested.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace managers.vo
{
    [ProtoContract(Name="LocalData")]
    [global::System.Serializable]
    public class LocalData : global::ProtoBuf.IExtensible
    {
        public LocalData() {}
        
        private readonly List<int> _data1 = new List<int>();
        [ProtoMember(1, Name="data1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> data1
        {
           get { return this._data1; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
