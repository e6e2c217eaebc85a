using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// TimedLoginWatch request: the login reward list. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"TimedLoginWatch")]
    public class TimedLoginWatch : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
