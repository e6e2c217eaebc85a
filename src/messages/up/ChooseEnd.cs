using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ChooseEnd request, sent when the loot choice after a fight is closed. It has no fields; the
    /// answer is a ChooseEnd push.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ChooseEnd")]
    public class ChooseEnd : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
