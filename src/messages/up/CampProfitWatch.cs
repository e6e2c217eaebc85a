/*
 * Request contract with three int varints: campid under tag 1, pagenum under tag 2 and day under
 * tag 3. protobuf-net omits each one when it is 0, so on the receiving side zero and absent are
 * the same.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// CampProfitWatch request: one page of a camp's profit ranking for a day.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CampProfitWatch")]
    public class CampProfitWatch : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A campid of 0 is not written.
        /// </summary>
        private int _campid;
        [ProtoMember(1, IsRequired = false, Name=@"campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int campid
        {
            get { return _campid; }
            set { _campid = value; }
        }

        /// <summary>
        /// A pagenum of 0 is not written, so asking for page 0 sends no tag 2 and the receiver
        /// reads 0 by default.
        /// </summary>
        private int _pagenum;
        [ProtoMember(2, IsRequired = false, Name=@"pagenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pagenum
        {
            get { return _pagenum; }
            set { _pagenum = value; }
        }

        /// <summary>
        /// day goes out as a plain int varint; a negative value would take ten bytes.
        /// </summary>
        private int _day;
        [ProtoMember(3, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int day
        {
            get { return _day; }
            set { _day = value; }
        }

#region IExtensible
        /// <summary>
        /// Unknown-field store, created on demand.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
