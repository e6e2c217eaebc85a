using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// PkAniEnd request, sent when the fight animation ends. It has no fields; the answer is a PkEnd
    /// push.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PkAniEnd")]
    public class PkAniEnd : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
