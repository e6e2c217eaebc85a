/*
 * Wraps a single instance id as protobuf field 1 and stores unknown incoming fields in the
 * extension object for round trips.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// GoFuben request: enter the instance with this id.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GoFuben")]
    public class GoFuben : global::ProtoBuf.IExtensible
    {
        private int _fubenid;
        /// <summary>
        /// An id of 0 produces an empty message, because DefaultValue suppresses it; a negative id
        /// costs ten bytes under TwosComplement.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"fubenid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fubenid
        {
            get { return _fubenid; }
            set { _fubenid = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
