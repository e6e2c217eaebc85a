using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// Announcement request. It has no fields; the reply carries the whole notice list.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Announcement")]
    public class Announcement : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
