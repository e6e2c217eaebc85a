/*
 * Carries an int stockNum and two 64-bit amounts, feiqian and tongbao, for protobuf-net. All three
 * default to 0 and are skipped on the wire when 0. A reader receiving an empty message therefore
 * sees zeros everywhere. Only the width differs between the fields: stockNum is 32-bit, the
 * amounts 64-bit.
 */
using System;
using UnityEngine;

namespace messages.down
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StockUnlock")]
    public class StockUnlock : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless constructor, which protobuf-net uses to create instances.
        /// </summary>
        public StockUnlock() {}
        
        /// <summary>
        /// Tag 1, a 32-bit varint limited to int range.
        /// </summary>
        private int _stockNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stockNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stockNum
        {
            get { return _stockNum; }
            set { _stockNum = value; }
        }
        /// <summary>
        /// Tags 2 and 3 are longs. A value of 5,000,000,000 fits them but would not fit stockNum.
        /// </summary>
        private long _feiqian;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }
        private long _tongbao;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }
        /// <summary>
        /// Keeps undeclared tags so they are written back on re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
