/*
 * Holds a protobuf-net push of one activity id and its status code. Both are optional varints
 * whose zero default is never written, so an absent status and a status of 0 decode alike.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Pushed status of the weekly activity with this id.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ActUpdate")]
    [global::System.Serializable]
    public class ActUpdate : global::ProtoBuf.IExtensible
    {
        private int _id;
        /// <summary>
        /// Field 1; for example, id 7 encodes as tag byte 8 followed by value byte 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _status;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Keeps unknown fields so they survive re-serializing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
