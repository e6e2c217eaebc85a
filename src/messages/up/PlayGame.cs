using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// PlayGame request, the first one after connecting. It has no fields: the server knows the
    /// player by the roleid in the frame header and answers with the login snapshot.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PlayGame")]
    public class PlayGame : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
