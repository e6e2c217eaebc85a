/*
 * Carries a single task id as protobuf field 1, with extra incoming fields kept by the extension
 * object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// RewardTaskSubmit request: turns in the bounty task with this id.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RewardTaskSubmit")]
    public class RewardTaskSubmit : global::ProtoBuf.IExtensible
    {
        private int _id;
        /// <summary>
        /// An id of 0 equals DefaultValue and produces an empty message; a negative id takes ten
        /// bytes.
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
