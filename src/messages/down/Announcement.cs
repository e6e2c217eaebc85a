/*
 * Holds a protobuf-net reply that lists notices, each an AnncData record nested in this class. The
 * outer message has only the repeated datalist, filled in wire order; nothing here sorts it, so
 * display order depends on callers sorting by each entry's order value. The string fields start
 * out empty rather than null, so readers can use them without null checks.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to Announcement: the notices, shown in ascending order.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Announcement")]
    [global::System.Serializable]
    public class Announcement : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Wire order is kept; an empty list means that no notices were sent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Announcement.AnncData> _datalist = new global::System.Collections.Generic.List<Announcement.AnncData>();
        [global::ProtoBuf.ProtoMember(1, Name=@"datalist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Announcement.AnncData> datalist
        {
            get { return _datalist; }
        }

        /// <summary>
        /// One notice. highlight 1 marks its tab; btn is the panel its button opens, 0 for none.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"AnncData")]
        [global::System.Serializable]
        public class AnncData : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Sort key for display; two notices may share a value, since nothing here enforces
            /// uniqueness.
            /// </summary>
            private int _order;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int order
            {
                get { return _order; }
                set { _order = value; }
            }

            /// <summary>
            /// Initialized to empty, so a notice sent without a title reads as empty, not null.
            /// </summary>
            private string _text = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string text
            {
                get { return _text; }
                set { _text = value; }
            }

            /// <summary>
            /// Body text, field 3, with the same empty default as text.
            /// </summary>
            private string _content = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string content
            {
                get { return _content; }
                set { _content = value; }
            }

            private int _btn;
            /// <summary>
            /// Zero, the default, is never sent, which matches the no-button case.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"btn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int btn
            {
                get { return _btn; }
                set { _btn = value; }
            }

            private int _highlight;
            /// <summary>
            /// Sent as a varint; an absent field reads as zero.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"highlight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int highlight
            {
                get { return _highlight; }
                set { _highlight = value; }
            }
            /// <summary>
            /// Each nested record and the outer message keep their own separate store of unknown
            /// fields.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
