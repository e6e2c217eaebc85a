/*
 * Carries a ship id, a list of EpData entries and a remaining-time value for protobuf-net to
 * encode and decode. Its tags 1 to 3 use the same numbers, types and names as EgEnter. It has no
 * tag-4 Fsa list, so any such entries in the input go to the extension object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EgUpdate")]
    public class EgUpdate : global::ProtoBuf.IExtensible
    {
        public EgUpdate() {}
        
        private int _shipid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shipid
        {
            get { return _shipid; }
            set { _shipid = value; }
        }
        /// <summary>
        /// Filled only through the getter. Repeated tag-2 entries are appended in order, so the
        /// list holds exactly what one message carried.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EpData> _datalist = new global::System.Collections.Generic.List<EpData>();
        [global::ProtoBuf.ProtoMember(2, Name=@"datalist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EpData> datalist
        {
            get { return _datalist; }
        }
      
        /// <summary>
        /// When lefttime is 0 it is not written. A decoder that reads nothing for tag 3 also ends
        /// up with 0.
        /// </summary>
        private int _lefttime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lefttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lefttime
        {
            get { return _lefttime; }
            set { _lefttime = value; }
        }
        /// <summary>
        /// Keeps undeclared fields, for example a tag 4 sent by a peer, so they are not lost when
        /// the object is encoded again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
