/*
 * Serializes one loot entry id as protobuf field 1; fields this class does not know are kept by
 * the extension object rather than lost.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// GoodsChoose request: take the loot entry with this id after a won fight.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GoodsChoose")]
    public class GoodsChoose : global::ProtoBuf.IExtensible
    {
        private int _id;
        /// <summary>
        /// The id is omitted when 0, so an entry numbered 0 arrives as an empty message and reads
        /// back as 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
