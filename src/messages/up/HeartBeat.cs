using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// HeartBeat request, sent every minute to keep the socket in use. It has no fields and needs
    /// no reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"HeartBeat")]
    public class HeartBeat : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
