/*
 * Request contract whose only field is the camp chat text, sent as a length-prefixed string under
 * tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ChatMessageCamp request: a line for the camp channel, already formatted by the sender.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ChatMessageCamp")]
    public class ChatMessageCamp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as string.Empty, so an empty msg is not written and the message body is then
        /// empty.
        /// </summary>
        private string _msg = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

#region IExtensible
        /// <summary>
        /// Unknown-field store, created on demand.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
