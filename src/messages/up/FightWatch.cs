/*
 * Serializes a single string as protobuf field 1 and keeps any fields this class does not declare
 * in the extension object, so they survive a read and rewrite.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// FightWatch request: replay the recorded fight with this id.
    /// </summary>
    [Serializable, ProtoContract(Name=@"FightWatch")]
    public class FightWatch : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as the empty string, which equals DefaultValue, so an unset fightId is not
        /// written and reads back as empty; a set value goes out as 0x0A, a length, then UTF-8
        /// bytes.
        /// </summary>
        private string _fightId = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"fightId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string fightId
        {
            get { return _fightId; }
            set { _fightId = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
