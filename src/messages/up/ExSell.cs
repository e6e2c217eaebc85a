using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ExSell request: sell all cargo in the current city. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ExSell")]
    public class ExSell : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
