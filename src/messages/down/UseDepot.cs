/*
 * Declares one protobuf-net message, UseDepot, that bundles several int counters, three long
 * amounts, a list of UpdateItem records and an optional CaptainInfo. Members are written by tag,
 * from 1 to 11, and scalars equal to their DefaultValue are not written, so any single field can
 * be absent. The UpdateItem list is get-only and is filled by appending during deserialization.
 * Unknown incoming tags are kept in the extension object.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"UseDepot")]
    public class UseDepot : global::ProtoBuf.IExtensible
    {
        public UseDepot() { }

        private int _honor;
        /// <summary>
        /// Zero honor is not written; a negative value would take ten bytes as a TwosComplement
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int honor
        {
            get { return _honor; }
            set { _honor = value; }
        }
        private int _roleLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }
        private long _money;
        /// <summary>
        /// money, feiqian and shell are longs, so values beyond the int range still fit.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }
        private long _feiqian;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"feiqian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();
        /// <summary>
        /// Each tag-5 record is appended to this list, and an empty list adds no bytes to the
        /// output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UpdateItem> updateItem { get { return _updateItem; } }

        private int _snum;
        /// <summary>
        /// snum and snumTongbao form one pair and fbnum and fbnumTongbao another; the class sets
        /// each of them on its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"snum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int snum
        {
            get { return _snum; }
            set { _snum = value; }
        }
        private int _snumTongbao;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"snumTongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int snumTongbao
        {
            get { return _snumTongbao; }
            set { _snumTongbao = value; }
        }

        private CaptainInfo _newCaptain;
        /// <summary>
        /// CaptainInfo is nested as a length-delimited message under tag 8; null matches the
        /// DefaultValue and is left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"newCaptain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CaptainInfo newCaptain
        {
            get { return _newCaptain; }
            set { _newCaptain = value; }
        }

        private int _fbnum;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"fbnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fbnum
        {
            get { return _fbnum; }
            set { _fbnum = value; }
        }
        private int _fbnumTongbao;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"fbnumTongbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fbnumTongbao
        {
            get { return _fbnumTongbao; }
            set { _fbnumTongbao = value; }
        }
        private long _shell;
        /// <summary>
        /// shell has the highest tag, 11, and its key still fits in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"shell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long shell
        {
            get { return _shell; }
            set { _shell = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds unknown tags for UseDepot, created only when GetExtensionObject is called with
        /// createIfMissing true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
