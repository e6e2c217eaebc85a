using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// DareAward request: claim the ladder reward. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"DareAward")]
    public class DareAward : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
