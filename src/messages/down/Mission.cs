/*
 * Declares two small protobuf-net contracts, EventEnd and Rob. EventEnd carries a single id. Rob
 * carries a flag and an id. Each field is optional and left out when it holds its default.
 */
#region

using System.ComponentModel;
using ProtoBuf;

#endregion

namespace messages.down
{
    [global::System.Serializable, ProtoContract(Name = @"EventEnd")]
    public class EventEnd : IExtensible
    {
        /// <summary>
        /// Sent as a varint at tag 1. An id of 0 is not written, so it reads back as 0 from an
        /// empty message.
        /// </summary>
        private int _id;

        [ProtoMember(1, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        #region IExtensible Members

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    [global::System.Serializable, ProtoContract(Name = @"Rob")]
    public class Rob : IExtensible
    {
        /// <summary>
        /// The bool is written as a one-byte varint, 0 or 1. Because of DefaultValue(false), only
        /// true actually appears on the wire.
        /// </summary>
        private bool _isRobbed;
        /// <summary>
        /// The id sits at tag 2 here, whereas in EventEnd it is at tag 1.
        /// </summary>
        private int _id = default(int);

        [ProtoMember(1, IsRequired = false, Name = "isRobbed", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool isRobbed
        {
            get { return _isRobbed; }
            set { _isRobbed = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        #region IExtensible Members

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }
}
