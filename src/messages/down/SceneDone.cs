/*
 * Protobuf-net contract for scene entry data. zone is a nested message that is null when absent,
 * id and speed are optional ints, and three readonly lists carry two sets of Booty and the
 * EventInfo records. The lists are created empty and filled in place by the deserializer, so
 * callers can iterate them without null checks.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Scene entry data: the zone, the team id and speed, the loot held, and on a sea lane the road
    /// events.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SceneDone")]
    [global::System.Serializable]
    public class SceneDone : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null when field 1 is missing; DefaultValue(null) also makes null the state that is never
        /// sent.
        /// </summary>
        private Zone _zone = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone zone
        {
            get { return _zone; }
            set { _zone = value; }
        }

        private int _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// A speed of 0 is not sent and reads back as 0.
        /// </summary>
        private int _speed;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        /// <summary>
        /// treasure and rawTreasure share the Booty type but are separate fields 4 and 5, so each
        /// decodes into its own list and neither is derived from the other here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Booty> _treasure = new global::System.Collections.Generic.List<Booty>();
        [global::ProtoBuf.ProtoMember(4, Name=@"treasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Booty> treasure
        {
            get { return _treasure; }
        }

        private readonly global::System.Collections.Generic.List<Booty> _rawTreasure = new global::System.Collections.Generic.List<Booty>();
        [global::ProtoBuf.ProtoMember(5, Name=@"rawTreasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Booty> rawTreasure
        {
            get { return _rawTreasure; }
        }

        /// <summary>
        /// Empty when the reply carries no events; field 6 entries are appended in the order they
        /// arrive.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EventInfo> _events = new global::System.Collections.Generic.List<EventInfo>();
        [global::ProtoBuf.ProtoMember(6, Name=@"events", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EventInfo> events
        {
            get { return _events; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
