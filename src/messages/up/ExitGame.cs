using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ExitGame request, sent when the application quits. It has no fields and gets no reply.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ExitGame")]
    public class ExitGame : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
