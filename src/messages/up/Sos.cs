using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// Sos request: call the own camp for help in the current fight. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Sos")]
    public class Sos : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
