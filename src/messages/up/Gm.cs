/*
 * Protobuf-net message of six optional fields: strings func, name and arg2 (fields 1, 3, 6) and
 * varint ints id, num and arg1 (fields 2, 4, 5). Strings go out as length-prefixed UTF-8 and ints
 * as varints, where a negative int costs ten bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    [Serializable, ProtoContract(Name=@"Gm")]
    public class Gm : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as empty rather than null to match DefaultValue(""): an empty string is not
        /// written, and an absent field leaves a fresh instance at empty instead of null.
        /// </summary>
        private string _func = string.Empty;
        private int _id;
        private string _name = string.Empty;
        private int _num;
        private int _arg1;
        private string _arg2 = string.Empty;
        /// <summary>
        /// func, name and arg2 share this pattern, so an empty value and a missing one read back
        /// the same.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"func", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string func
        {
            get { return _func; }
            set { _func = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        [ProtoMember(5, IsRequired = false, Name=@"arg1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int arg1
        {
            get { return _arg1; }
            set { _arg1 = value; }
        }
        [ProtoMember(6, IsRequired = false, Name=@"arg2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string arg2
        {
            get { return _arg2; }
            set { _arg2 = value; }
        }

#region IExtensible
        /// <summary>
        /// Unknown fields are kept here through a read and re-write.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
