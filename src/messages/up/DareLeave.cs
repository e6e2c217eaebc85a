using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// DareLeave request, sent when the ladder closes. It has no fields and gets no reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"DareLeave")]
    public class DareLeave : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
