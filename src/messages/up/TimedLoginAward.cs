using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// TimedLoginAward request: claim today's login reward. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"TimedLoginAward")]
    public class TimedLoginAward : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
