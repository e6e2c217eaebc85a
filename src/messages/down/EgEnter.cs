/*
 * Holds a ship id, a list of EpData entries, a remaining-time value and a list of Fsa records,
 * read from and written to the protobuf wire format by protobuf-net. Scalars start at zero and
 * lists start empty. A field sent as zero therefore looks the same to a reader as one that was
 * never sent. Tags 1 to 3 match the layout of EgUpdate, and tag 4 adds the Fsa list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EgEnter")]
    public class EgEnter : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor before it assigns
        /// any decoded field.
        /// </summary>
        public EgEnter() {}
        
        /// <summary>
        /// Tag 1, written as a varint. A value of 0 equals the declared default, so it is left off
        /// the wire. A negative id is sign-extended and takes ten bytes.
        /// </summary>
        private int _shipid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shipid
        {
            get { return _shipid; }
            set { _shipid = value; }
        }
        /// <summary>
        /// There is no setter, so protobuf-net fills the list through the getter. Each tag-2 entry
        /// on the wire adds one EpData, in the order the entries arrive. An empty list writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EpData> _datalist = new global::System.Collections.Generic.List<EpData>();
        [global::ProtoBuf.ProtoMember(2, Name=@"datalist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EpData> datalist
        {
            get { return _datalist; }
        }
      
        private int _lefttime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lefttime
        {
            get { return _lefttime; }
            set { _lefttime = value; }
        }
        /// <summary>
        /// Collects every repeated tag-4 entry as one Fsa, in the order received.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Fsa> _text = new global::System.Collections.Generic.List<Fsa>();
        [global::ProtoBuf.ProtoMember(4, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Fsa> text
        {
            get { return _text; }
        }
        /// <summary>
        /// Stores fields whose tags this class does not declare. It is created only when
        /// GetExtensionObject is called with createIfMissing true, and it lets unknown data survive
        /// a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
