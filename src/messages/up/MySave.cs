using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// MySave request: the client settings the server keeps and hands back in PlayGame. data1 holds
    /// values by fixed slot, data2 the ids of dialogs already shown.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MySave")]
    public class MySave : global::ProtoBuf.IExtensible
    {
        private readonly List<int> _data1 = new List<int>();
        [ProtoMember(1, Name=@"data1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> data1
        {
            get { return _data1; }
        }

        private readonly List<int> _data2 = new List<int>();
        [ProtoMember(2, Name=@"data2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> data2
        {
            get { return _data2; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
