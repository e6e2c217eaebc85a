/*
 * Protobuf-net contract for a task progress push. It carries at most one main task, a packed list
 * of removed daily ids, and three lists of TaskInfo for dailies, bounties and achievements; each
 * list is readonly, created empty and appended to while decoding.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Pushed task progress. updateMainTask is null when the main task did not change; oldDailyTask
    /// lists the ids of dailies that are gone.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TaskUpdate")]
    [global::System.Serializable]
    public class TaskUpdate : global::ProtoBuf.IExtensible
    {
        private TaskInfo _updateMainTask = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"updateMainTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TaskInfo updateMainTask
        {
            get { return _updateMainTask; }
            set { _updateMainTask = value; }
        }

        /// <summary>
        /// Packed writes all the ids as one length-delimited block of varints instead of one tag
        /// per id.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _oldDailyTask = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"oldDailyTask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> oldDailyTask
        {
            get { return _oldDailyTask; }
        }

        /// <summary>
        /// updateDailyTask and oldDailyTask are independent lists; the same id may appear in both,
        /// and nothing here reconciles them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TaskInfo> _updateDailyTask = new global::System.Collections.Generic.List<TaskInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"updateDailyTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskInfo> updateDailyTask
        {
            get { return _updateDailyTask; }
        }

        /// <summary>
        /// Unlike the single updateRewardTask in RewardTaskChange and RewardTaskSubmit, this field
        /// is repeated, so one push can update several bounties.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TaskInfo> _updateRewardTask = new global::System.Collections.Generic.List<TaskInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"updateRewardTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskInfo> updateRewardTask
        {
            get { return _updateRewardTask; }
        }

        /// <summary>
        /// An empty list means field 5 was not sent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TaskInfo> _updateAchievement = new global::System.Collections.Generic.List<TaskInfo>();
        [global::ProtoBuf.ProtoMember(5, Name=@"updateAchievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskInfo> updateAchievement
        {
            get { return _updateAchievement; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
