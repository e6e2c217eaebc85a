/*
 * Request contract carrying one int, shipid, as an optional tag-1 varint for protobuf-net.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// EgUpdate request for the ship with this shipid.
    /// </summary>
    [Serializable, ProtoContract(Name=@"EgUpdate")]
    public class EgUpdate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A shipid of 0 matches the default and is left off the wire.
        /// </summary>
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
        /// Unknown-field store, created on demand.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
