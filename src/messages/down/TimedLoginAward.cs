/*
 * Reply contract carrying the reward status, honor, roleLevel, the three long amounts money,
 * feiqian and shell, the two counters snum and fbnum, and a repeated list of item updates. The
 * scalars are optional varints under tags 1 to 8, and the item updates are repeated tag 9. Any
 * scalar equal to its default of 0 is not written, so a reader gets 0 for both zero and absent.
 * protobuf-net fills the fields as tags arrive; the object keeps no other state.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to TimedLoginAward: the new login reward status and the rewarded totals.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TimedLoginAward")]
    [global::System.Serializable]
    public class TimedLoginAward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1, an int varint that is sent only when it is nonzero.
        /// </summary>
        private int _status;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Tag 2, an int under the same default-0 rule.
        /// </summary>
        private int _honor;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int honor
        {
            get { return _honor; }
            set { _honor = value; }
        }

        /// <summary>
        /// Tag 3, an int under the same default-0 rule.
        /// </summary>
        private int _roleLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }

        /// <summary>
        /// Tags 4 to 6 are longs, so amounts past the int range fit. As TwosComplement varints, a
        /// negative amount takes ten bytes on the wire.
        /// </summary>
        private long _money;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }

        private long _feiqian;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        private long _shell;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"shell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long shell
        {
            get { return _shell; }
            set { _shell = value; }
        }

        /// <summary>
        /// Tags 7 and 8 are int counters. In the per-day AwardInfo the matching fields are sellNum
        /// and fbNum under tags 6 and 7, so the tag numbers differ between the two messages.
        /// </summary>
        private int _snum;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"snum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int snum
        {
            get { return _snum; }
            set { _snum = value; }
        }

        private int _fbnum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fbnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fbnum
        {
            get { return _fbnum; }
            set { _fbnum = value; }
        }

        /// <summary>
        /// Readonly and getter-only, so it is never null. protobuf-net adds each incoming tag-9
        /// entry to this list, which means reading into an instance that already has entries
        /// appends to them. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UpdateItem> _updateItem = new global::System.Collections.Generic.List<UpdateItem>();
        [global::ProtoBuf.ProtoMember(9, Name=@"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UpdateItem> updateItem
        {
            get { return _updateItem; }
        }
        /// <summary>
        /// Store for unknown fields from a read, created on demand by GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
