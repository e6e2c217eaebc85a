using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ShowExpEnd request, sent when the experience screen after a fight closes. It has no fields;
    /// the answer is a ShowExpEnd push.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ShowExpEnd")]
    public class ShowExpEnd : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
