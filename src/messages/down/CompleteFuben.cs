/*
 * Holds the protobuf-net reply to a paid completion. The remaining count and the next price are
 * ints, while the two currency totals are longs; each of the four fields is optional, with a zero
 * default that is not sent.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to CompleteFuben: the completions left, the price of the next one and the currency
    /// totals after paying.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CompleteFuben")]
    [global::System.Serializable]
    public class CompleteFuben : global::ProtoBuf.IExtensible
    {
        private int _cmpfbNum;
        /// <summary>
        /// When no completions remain, this field is simply absent and reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmpfbNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cmpfbNum
        {
            get { return _cmpfbNum; }
            set { _cmpfbNum = value; }
        }

        private int _cmpfbTongbao;
        /// <summary>
        /// Field 2; a price of zero also goes unsent and reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cmpfbTongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cmpfbTongbao
        {
            get { return _cmpfbTongbao; }
            set { _cmpfbTongbao = value; }
        }

        private long _feiqian;
        /// <summary>
        /// Long total in field 3; for example, 3000000000 exceeds int.MaxValue yet fits here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        private long _tongbao;
        /// <summary>
        /// Field 4 total, with the same long encoding as feiqian.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }
        /// <summary>
        /// Stores unknown fields so they survive a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
