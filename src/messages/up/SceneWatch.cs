/*
 * Protobuf-net message with one optional int id as varint field 1, omitted on write when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"SceneWatch")]
    public class SceneWatch : global::ProtoBuf.IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

#region IExtensible
        /// <summary>
        /// Holds fields with unknown numbers so a read followed by a write keeps them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
