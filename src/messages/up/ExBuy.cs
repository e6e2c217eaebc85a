/*
 * Request contract carrying the goods id as an optional tag-1 varint; the city comes from context,
 * not from this message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// ExBuy request: buy the goods with this id in the current city's exchange.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ExBuy")]
    public class ExBuy : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A goodsid of 0 is dropped on write.
        /// </summary>
        private int _goodsid;
        [ProtoMember(1, IsRequired = false, Name=@"goodsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int goodsid
        {
            get { return _goodsid; }
            set { _goodsid = value; }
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
