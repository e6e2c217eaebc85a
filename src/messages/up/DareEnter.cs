using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// DareEnter request: open the ladder. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"DareEnter")]
    public class DareEnter : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
