/*
 * Protobuf-net message carrying captainid as field 1 and kungfuid as field 2, both optional ints
 * written as plain varints. A value equal to the DefaultValue of 0 is not written, so a reader
 * cannot tell an explicit 0 from a missing field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"Annul")]
    public class Annul : global::ProtoBuf.IExtensible
    {
        private int _captainid;
        private int _kungfuid;
        [ProtoMember(1, IsRequired = false, Name=@"captainid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int captainid
        {
            get { return _captainid; }
            set { _captainid = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"kungfuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int kungfuid
        {
            get { return _kungfuid; }
            set { _kungfuid = value; }
        }

#region IExtensible
        /// <summary>
        /// Stores fields whose numbers this class does not declare, so they are kept through a read
        /// and a later write; it stays null until protobuf-net calls with createIfMissing set.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
