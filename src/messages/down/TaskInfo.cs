/*
 * Protobuf-net contract for one task's progress, used as a nested message by the task replies and
 * pushes. All four fields are optional, and a field at its default of 0 or false is not written,
 * so a task with status 0 reads back the same as one that sent no status.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Progress of one task. status: 1 in progress, 2 done but not turned in, 3 finished. isNew marks a
    /// bounty task not yet shown to the player.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TaskInfo")]
    [global::System.Serializable]
    public class TaskInfo : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Only the values 1 to 3 listed above are named; this class stores whatever int arrives
        /// without checking it.
        /// </summary>
        private int _status;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// num is stored as received, with no range check.
        /// </summary>
        private int _num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        /// <summary>
        /// false is the default and is left off the wire, so only true values travel.
        /// </summary>
        private bool _isNew;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
