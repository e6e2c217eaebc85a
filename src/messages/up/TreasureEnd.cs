using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// TreasureEnd request: close the instance loot choice. It has no fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"TreasureEnd")]
    public class TreasureEnd : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
