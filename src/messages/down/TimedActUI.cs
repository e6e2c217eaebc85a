/*
 * Protobuf-net contract for the timed activity list: a readonly list of nested TimedActInfo
 * records. Each record mixes int fields (id, status, type, value, order) with string fields, all
 * optional. The strings default to empty rather than null, so text fields that were not sent read
 * back as empty strings. Times come as strings, so any comparison or sorting needs parsing outside
 * this class.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to TimedActUI: the timed activities.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TimedActUI")]
    [global::System.Serializable]
    public class TimedActUI : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Entries keep wire order; order is a separate field, so any sort by it has to be done by
        /// the reader.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TimedActUI.TimedActInfo> _actlist = new global::System.Collections.Generic.List<TimedActUI.TimedActInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"actlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TimedActUI.TimedActInfo> actlist
        {
            get { return _actlist; }
        }

        /// <summary>
        /// One timed activity. status: 0 not started, 1 open, 2 ended. starttime and endtime are date
        /// strings. value is the instance id when the activity is an instance.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"TimedActInfo")]
        [global::System.Serializable]
        public class TimedActInfo : global::ProtoBuf.IExtensible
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
            /// Only 0, 1 and 2 are named; any other int is stored unchanged.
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
            /// Initialised to the empty string to match DefaultValue(""), so an empty name is not
            /// sent and a missing one never reads back as null.
            /// </summary>
            private string _name = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }

            private string _intro = "";
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"intro", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string intro
            {
                get { return _intro; }
                set { _intro = value; }
            }

            /// <summary>
            /// resid is kept as the string received, and nothing here resolves it.
            /// </summary>
            private string _resid = "";
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"resid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string resid
            {
                get { return _resid; }
                set { _resid = value; }
            }

            /// <summary>
            /// starttime and endtime are not parsed here, so a malformed string stays as it is
            /// until the reader parses it.
            /// </summary>
            private string _starttime = "";
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"starttime", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string starttime
            {
                get { return _starttime; }
                set { _starttime = value; }
            }

            private string _endtime = "";
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"endtime", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string endtime
            {
                get { return _endtime; }
                set { _endtime = value; }
            }

            /// <summary>
            /// type and value are plain ints; value is read as an instance id only in the case
            /// noted above, and otherwise holds whatever int arrives.
            /// </summary>
            private int _type;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }

            private int _value;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int value
            {
                get { return _value; }
                // Inside this setter, value is the implicit setter parameter, not the property, so
                // the assignment stores the incoming number and does not recurse.
                set { _value = value; }
            }

            /// <summary>
            /// order is decoded as an int with default 0 and no check, so two records can share the
            /// same order.
            /// </summary>
            private int _order;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int order
            {
                get { return _order; }
                set { _order = value; }
            }
            /// <summary>
            /// Each nested record keeps its own extension object, separate from the outer
            /// message's, so unknown fields stay with the record they came in.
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
