using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// TimedActUI request: the list of timed activities. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"TimedActUI")]
    public class TimedActUI : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
