/*
 * Identifies a ship by two values: the owner's roleid as a string in field 1 and assignedId as an
 * integer in field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ShipBrief request: another player's ship, named by the player's roleid and the ship id.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ShipBrief")]
    public class ShipBrief : global::ProtoBuf.IExtensible
    {
        private string _roleid = string.Empty;
        /// <summary>
        /// Roleid is a string, so it goes out as 0x0A, a length and UTF-8 bytes, and an empty
        /// roleid is left out.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }

        private int _assignedId;
        /// <summary>
        /// An assignedId of 0 matches DefaultValue and is not written, so a ship numbered 0 is
        /// indistinguishable from an unset id.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"assignedId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int assignedId
        {
            get { return _assignedId; }
            set { _assignedId = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
