/*
 * Names a player by two strings, name in field 1 and server in field 2, both UTF-8 and
 * length-prefixed, with undeclared fields held in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ReadWhisper request: the private chat with the player named by name and server.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReadWhisper")]
    public class ReadWhisper : global::ProtoBuf.IExtensible
    {
        private string _name = string.Empty;
        /// <summary>
        /// Both strings start empty and are written only when non-empty, so an unset name and an
        /// explicit empty one decode the same.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _server = string.Empty;
        /// <summary>
        /// Server is a separate field, so the same name on two servers gives two different
        /// messages.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string server
        {
            get { return _server; }
            set { _server = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
