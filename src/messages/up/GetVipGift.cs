/*
 * Holds one integer, level, as protobuf field 1; the extension region lets protobuf-net keep extra
 * fields from a newer sender instead of dropping them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// GetVipGift request: claim the gift of this VIP level.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetVipGift")]
    public class GetVipGift : global::ProtoBuf.IExtensible
    {
        private int _level;
        /// <summary>
        /// Level 0 equals DefaultValue and is skipped on write, while level 12 encodes as 0x08
        /// 0x0C.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
