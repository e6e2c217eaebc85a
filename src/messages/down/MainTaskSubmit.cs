/*
 * Holds the protobuf-net form of the main task turn-in reply. It opens with two TaskInfo slots and
 * a packed list of city ids, then carries the honor, level, currency and changed-list fields of
 * the other submit replies, each two field numbers later. Defaults go unsent, and the lists are
 * get-only and filled by appending.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to MainTaskSubmit: the task turned in, the next one (null when none), the cities it
    /// opens and the rewarded totals.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MainTaskSubmit")]
    [global::System.Serializable]
    public class MainTaskSubmit : global::ProtoBuf.IExtensible
    {
        private TaskInfo _updateMainTask = null;
        /// <summary>
        /// Null when field 1 is absent; the two task slots are independent, and either may be
        /// missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"updateMainTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TaskInfo updateMainTask
        {
            get { return _updateMainTask; }
            set { _updateMainTask = value; }
        }

        private TaskInfo _nextMainTask = null;
        /// <summary>
        /// Because null is the DefaultValue, a missing next task costs no bytes; readers must
        /// null-check it before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextMainTask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TaskInfo nextMainTask
        {
            get { return _nextMainTask; }
            set { _nextMainTask = value; }
        }

        private readonly global::System.Collections.Generic.List<int> _openCities = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Packed: all city ids share one length-prefixed field 3; for example, ids 12 and 130 take
        /// 1 + 2 = 3 payload bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"openCities", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> openCities
        {
            get { return _openCities; }
        }

        private int _honor;
        /// <summary>
        /// This is field 4 here but field 2 in the other submit replies; the wire numbers must
        /// match the sender's schema, not the member order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int honor
        {
            get { return _honor; }
            set { _honor = value; }
        }

        private int _roleLevel;
        /// <summary>
        /// Field 5; an absent value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }

        private long _money;
        /// <summary>
        /// The long totals in fields 6 and 7 avoid int overflow; each decodes as a varint of up to
        /// ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }

        private long _feiqian;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        private readonly global::System.Collections.Generic.List<UpdateItem> _updateItem = new global::System.Collections.Generic.List<UpdateItem>();
        /// <summary>
        /// Item changes from field 8, appended in order to this get-only list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UpdateItem> updateItem
        {
            get { return _updateItem; }
        }

        private readonly global::System.Collections.Generic.List<UpdateShip> _updateShip = new global::System.Collections.Generic.List<UpdateShip>();
        /// <summary>
        /// Ship changes from field 9, each a separate length-delimited record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"updateShip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UpdateShip> updateShip
        {
            get { return _updateShip; }
        }

        private readonly global::System.Collections.Generic.List<CaptainInfo> _updateCaptain = new global::System.Collections.Generic.List<CaptainInfo>();
        /// <summary>
        /// Captain changes from field 10, whose tag still fits in one byte, as it does for every
        /// field number up to 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"updateCaptain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CaptainInfo> updateCaptain
        {
            get { return _updateCaptain; }
        }
        /// <summary>
        /// Unknown fields are stored here and survive a re-serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
