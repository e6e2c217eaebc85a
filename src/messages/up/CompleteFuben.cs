using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// CompleteFuben request: finish the current instance at once. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CompleteFuben")]
    public class CompleteFuben : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
