using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// MainTaskSubmit request: turns in the current main task. It has no fields, since there is
    /// only one main task at a time.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MainTaskSubmit")]
    public class MainTaskSubmit : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
