/*
 * Holds two integers for protobuf-net, type in field 1 and pagenum in field 2, each written only
 * when it differs from 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// RankList request: one page of the ranking of this type.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RankList")]
    public class RankList : global::ProtoBuf.IExtensible
    {
        private int _type;
        /// <summary>
        /// Because 0 is the default for both fields, a request for type 0, page 0 serializes to
        /// zero bytes, yet it still deserializes to those values.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _pagenum;
        /// <summary>
        /// Pagenum 3 encodes as 0x10 0x03 after any type bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"pagenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pagenum
        {
            get { return _pagenum; }
            set { _pagenum = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
