/*
 * Wraps one mail id as protobuf field 1 and keeps extra incoming fields in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ReadMail request: the content of the mail with this id.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReadMail")]
    public class ReadMail : global::ProtoBuf.IExtensible
    {
        private int _mailId;
        /// <summary>
        /// Id 0 is not written; id 1000 encodes as 0x08 0xE8 0x07.
        /// </summary>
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
