/*
 * Protobuf-net contract that carries one bounty swap. Field 1 names the old task by id, field 2
 * carries its replacement as a nested TaskInfo, and fields 3 to 5 hold a flag and two long totals.
 * Every field is optional, so any field left at its default is not sent.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to RewardTaskChange: the bounty that replaces the one with oldId, whether the day's
    /// change is used up, and the currency totals after paying.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RewardTaskChange")]
    [global::System.Serializable]
    public class RewardTaskChange : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// 0 is the default and is never written, so a reply whose oldId is 0 arrives as if oldId
        /// were absent.
        /// </summary>
        private int _oldId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"oldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int oldId
        {
            get { return _oldId; }
            set { _oldId = value; }
        }

        /// <summary>
        /// Null when field 2 is missing; readers must check it before use, because nothing here
        /// fills it in.
        /// </summary>
        private TaskInfo _updateRewardTask = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updateRewardTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TaskInfo updateRewardTask
        {
            get { return _updateRewardTask; }
            set { _updateRewardTask = value; }
        }

        /// <summary>
        /// false is the default and is not written, so only a true value travels.
        /// </summary>
        private bool _isRewardChanged;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isRewardChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isRewardChanged
        {
            get { return _isRewardChanged; }
            set { _isRewardChanged = value; }
        }

        /// <summary>
        /// Stored as long, so totals above the int range fit; as TwosComplement varints, negative
        /// values cost ten bytes.
        /// </summary>
        private long _feiqian;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        private long _tongbao;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
