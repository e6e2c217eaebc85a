/*
 * Defines a protobuf-net message made of a list of nested Owner records, a count, a list of Fsa
 * entries and two flags. Each Owner in ownerlist goes out as its own length-delimited record under
 * tag 1, and its fields are numbered from 1 again inside that record. A scalar equal to its
 * DefaultValue is not written, so a receiver cannot tell an explicit zero, empty string or false
 * from an absent field.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"Boatyard")]
    public class Boatyard : global::ProtoBuf.IExtensible
    {
        public Boatyard() { }

        /// <summary>
        /// Owner has its own tag space, so its tags 1 to 3 do not clash with Boatyard's tags 1 to
        /// 5.
        /// </summary>
        [Serializable, ProtoBuf.ProtoContract(Name = @"Owner")]
        public class Owner : global::ProtoBuf.IExtensible
        {
            public Owner() {}

            /// <summary>
            /// Starting at empty keeps name non-null after construction; if the field is missing
            /// from the input it stays empty.
            /// </summary>
            private string _name = "";
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }

            private string _server = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string server
            {
                get { return _server; }
                set { _server = value; }
            }

            private int _campid = default(int);
            /// <summary>
            /// Written as a varint: campid 300 becomes key 0x18 followed by AC 02, three bytes in
            /// total.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int campid
            {
                get { return _campid; }
                set { _campid = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The list has only a getter, so the deserializer appends decoded Owner records to this
        /// existing instance; repeated tag-1 records add items in the order they arrive.
        /// </summary>
        private readonly List<Boatyard.Owner> _ownerlist = new List<Boatyard.Owner>();
        [global::ProtoBuf.ProtoMember(1, Name = @"ownerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Boatyard.Owner> ownerlist
        {
            get { return _ownerlist; }
        }

        private int _num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private readonly List<Fsa> _text = new List<Fsa>();
        [global::ProtoBuf.ProtoMember(3, Name = @"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Fsa> text
        {
            get { return _text; }
        }

        /// <summary>
        /// Only true is put on the wire, as key 0x20 then 01; false is left out.
        /// </summary>
        private bool _isBirth;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isBirth", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isBirth
        {
            get { return _isBirth; }
            set { _isBirth = value; }
        }

        private bool _isCombo;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"isCombo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isCombo
        {
            get { return _isCombo; }
            set { _isCombo = value; }
        }
        /// <summary>
        /// Holds fields with unknown tags, created lazily through GetExtensionObject only when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
