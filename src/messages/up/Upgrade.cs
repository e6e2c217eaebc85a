/*
 * Protobuf-net message with one optional int shipid as varint field 1; 0 is not written and
 * decodes as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"Upgrade")]
    public class Upgrade : global::ProtoBuf.IExtensible
    {
        private int _shipid;
        [ProtoMember(1, IsRequired = false, Name=@"shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int shipid
        {
            get { return _shipid; }
            set { _shipid = value; }
        }

#region IExtensible
        /// <summary>
        /// Keeps unknown fields across a round trip.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
