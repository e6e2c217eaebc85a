/*
 * Reply contract whose only field is a repeated tag-1 list of nested AwardInfo records.
 * protobuf-net builds each AwardInfo from its own length-delimited sub-message and appends it to
 * awardlist in wire order, so the list index is the only ordering of days this type carries. Each
 * AwardInfo bundles a status with that day's amounts, counters and its own item list. The outer
 * message and each nested record keep their unknown fields in separate extension stores.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to TimedLoginWatch: the login rewards, one per day.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TimedLoginWatch")]
    [global::System.Serializable]
    public class TimedLoginWatch : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Getter-only and created empty, so readers fill it by appending. An empty list writes
        /// nothing and reads back empty, which a caller sees as no days at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TimedLoginWatch.AwardInfo> _awardlist = new global::System.Collections.Generic.List<TimedLoginWatch.AwardInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"awardlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TimedLoginWatch.AwardInfo> awardlist
        {
            get { return _awardlist; }
        }

        /// <summary>
        /// One day's login reward. status: 1 can be claimed, 2 claimed.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"AwardInfo")]
        [global::System.Serializable]
        public class AwardInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tag 1 of the nested message. A status of 0 is not written, and an absent status
            /// reads as 0, which is neither of the two values the summary lists.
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
            /// Tag 2, a long varint; tags 3 and 5 are longs as well, while honor at tag 4 is an
            /// int.
            /// </summary>
            private long _money;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long money
            {
                get { return _money; }
                set { _money = value; }
            }

            private long _feiqian;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long feiqian
            {
                get { return _feiqian; }
                set { _feiqian = value; }
            }

            /// <summary>
            /// Tag 4, an int that, like the other scalars, is skipped when it is 0.
            /// </summary>
            private int _honor;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int honor
            {
                get { return _honor; }
                set { _honor = value; }
            }

            private long _shell;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long shell
            {
                get { return _shell; }
                set { _shell = value; }
            }

            /// <summary>
            /// Tags 6 and 7 are int counters. The same counters in TimedLoginAward sit under tags 7
            /// and 8, so the two messages cannot share tag numbers for them.
            /// </summary>
            private int _sellNum;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sellNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int sellNum
            {
                get { return _sellNum; }
                set { _sellNum = value; }
            }

            private int _fbNum;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fbNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int fbNum
            {
                get { return _fbNum; }
                set { _fbNum = value; }
            }

            /// <summary>
            /// Tag 8 of the nested message, the item list for one day. It is getter-only and
            /// appended to on read, and an empty list means that day carries no items.
            /// </summary>
            private readonly global::System.Collections.Generic.List<IdNum> _item = new global::System.Collections.Generic.List<IdNum>();
            [global::ProtoBuf.ProtoMember(8, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<IdNum> item
            {
                get { return _item; }
            }
            /// <summary>
            /// Unknown fields of a single AwardInfo are kept here, apart from the outer message's
            /// store.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// The outer message's own store for unknown fields, created on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
