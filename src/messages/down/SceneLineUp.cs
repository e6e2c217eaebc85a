/*
 * Protobuf-net contract for pushed fleet routes: a readonly list of nested LineInfo records, each
 * pairing a fleet id with an ordered list of Pos cells. Both lists are created empty and appended
 * to during decoding, so entries keep the sender's order and neither list is ever null.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Pushed routes of other fleets on the sea map.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SceneLineUp")]
    [global::System.Serializable]
    public class SceneLineUp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// LineInfo is nested, so it is referenced as SceneLineUp.LineInfo; moving it out would
        /// change this type reference, while its contract Name stays LineInfo.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SceneLineUp.LineInfo> _linelist = new global::System.Collections.Generic.List<SceneLineUp.LineInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"linelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SceneLineUp.LineInfo> linelist
        {
            get { return _linelist; }
        }

        /// <summary>
        /// The route of the fleet with this id.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"LineInfo")]
        [global::System.Serializable]
        public class LineInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// An id of 0 is the default and is not written, so a route for fleet 0 carries no id
            /// field and still reads back as 0.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Cells stay in wire order, which is the only ordering the route has here; an empty
            /// list means no cells were sent.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Pos> _line = new global::System.Collections.Generic.List<Pos>();
            [global::ProtoBuf.ProtoMember(2, Name=@"line", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<Pos> line
            {
                get { return _line; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
