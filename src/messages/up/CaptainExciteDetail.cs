/*
 * Protobuf-net message with one optional int, captainid, as field 1 in varint form; when it is 0
 * nothing is written, and a decoder fills in 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"CaptainExciteDetail")]
    public class CaptainExciteDetail : global::ProtoBuf.IExtensible
    {
        private int _captainid;
        [ProtoMember(1, IsRequired = false, Name=@"captainid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int captainid
        {
            get { return _captainid; }
            set { _captainid = value; }
        }

#region IExtensible
        /// <summary>
        /// Lazily created holder for unrecognised fields so round trips keep them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
