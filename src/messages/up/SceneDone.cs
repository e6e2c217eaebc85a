using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// SceneDone request, sent when a scene has loaded. It has no fields. The sea map fetches the
    /// reply; a sea lane or instance sends it and waits for a SceneDone push.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SceneDone")]
    public class SceneDone : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
