/*
 * Request contract with one field, the ranking page number, written as a tag-1 varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// DareRankList request: one page of the ladder ranking.
    /// </summary>
    [Serializable, ProtoContract(Name=@"DareRankList")]
    public class DareRankList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A pagenum of 0 is not written, so a request for page 0 has an empty body.
        /// </summary>
        private int _pagenum;
        [ProtoMember(1, IsRequired = false, Name=@"pagenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pagenum
        {
            get { return _pagenum; }
            set { _pagenum = value; }
        }

#region IExtensible
        /// <summary>
        /// Store for unknown fields from a read.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
