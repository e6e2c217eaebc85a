using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// FubenUI request: the instance list. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"FubenUI")]
    public class FubenUI : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
