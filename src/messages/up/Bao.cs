using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// Bao request, sent once from the fight result screen to report the fight. It has no fields
    /// and gets no reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Bao")]
    public class Bao : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
