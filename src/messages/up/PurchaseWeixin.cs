/*
 * Carries a product id as a string in field 1 and a count as an integer in field 2; unknown fields
 * are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// PurchaseWeixin request: order num of the product with this id; the answer is a
    /// PurchaseWeixinOrder push.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PurchaseWeixin")]
    public class PurchaseWeixin : global::ProtoBuf.IExtensible
    {
        private string _id = string.Empty;
        /// <summary>
        /// The id is a string, not an int, so it goes out as 0x0A, a length, then UTF-8 bytes, and
        /// an empty id is not written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _num;
        /// <summary>
        /// A num of 0 is skipped by DefaultValue, so it reads back as 0; num 2 encodes as 0x10
        /// 0x02.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
