using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// DeleteMailAll request: deletes every read mail whose attachment is taken. It has no fields;
    /// the reply lists the ids removed.
    /// </summary>
    [Serializable, ProtoContract(Name=@"DeleteMailAll")]
    public class DeleteMailAll : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
