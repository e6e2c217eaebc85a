/*
 * Contract for a private chat entry made of strings name, server and msg, an int status and a long
 * createTime, under tags 1 to 5. protobuf-net fills the fields as tags arrive and leaves any field
 * that was not sent at its initial value, which is the empty string for text and 0 for numbers. No
 * field is required, so a fully empty entry is a valid message.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// One private chat line, or one chat partner in OpenWhisper. createTime is in seconds.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"WhisperData")]
    [global::System.Serializable]
    public class WhisperData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as the empty string, matching DefaultValue(""), so an empty name is not written
        /// and an absent name reads as empty rather than null.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Together with name, this identifies the chat partner, as DeleteWhisper does with the
        /// same two strings.
        /// </summary>
        private string _server = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string server
        {
            get { return _server; }
            set { _server = value; }
        }

        /// <summary>
        /// Tag 3, an int varint that is skipped when it is 0.
        /// </summary>
        private int _status;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Has the same empty-string default as name, so an empty line sends no tag 4.
        /// </summary>
        private string _msg = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        /// <summary>
        /// Tag 5, a long varint. For example, 1,000,000,000 seconds needs 30 bits and so takes five
        /// varint bytes, while 0 is not sent at all.
        /// </summary>
        private long _createTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"createTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long createTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }
        /// <summary>
        /// Store for unknown fields from a read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
