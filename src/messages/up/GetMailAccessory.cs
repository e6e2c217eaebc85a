/*
 * Carries a single mail id as protobuf field 1, with unrecognised fields kept in a lazily created
 * extension object so they are written back out unchanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// GetMailAccessory request: take the attachment of the mail with this id.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetMailAccessory")]
    public class GetMailAccessory : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Defaults to 0, which is never written; a receiver therefore cannot tell an explicit 0
        /// from a missing mailId.
        /// </summary>
        private int _mailId;
        [ProtoMember(1, IsRequired = false, Name=@"mailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
