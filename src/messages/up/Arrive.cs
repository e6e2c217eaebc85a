using System;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// Arrive request, sent at the end of a sea lane. It has no fields; the answer is an Arrive
    /// push with the new zone.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Arrive")]
    public class Arrive : global::ProtoBuf.IExtensible
    {

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
