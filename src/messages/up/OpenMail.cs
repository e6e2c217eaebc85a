using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// OpenMail request: the mail list. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"OpenMail")]
    public class OpenMail : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
