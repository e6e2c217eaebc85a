/*
 * Declares the Hire protobuf-net contract. It carries a new CaptainInfo, three long amounts and a
 * packed list of ids, plus the usual extension store. Only the attribute tags determine the wire
 * layout.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

#endregion

namespace messages.down
{
    [global::System.Serializable, ProtoContract(Name = @"Hire")]
    public class Hire : IExtensible
    {
        /// <summary>
        /// Declared first but sent as tag 5. The field order here has no effect on encoding.
        /// </summary>
        private readonly List<int> _pubid = new List<int>();
        private CaptainInfo _newCaptain;

        /// <summary>
        /// Sent at tag 2, ahead of both balances. As with them, a value of 0 is left out of the
        /// output.
        /// </summary>
        private long _money;

        //货币
        private long _feiqian;
        private long _tongbao;

        [ProtoMember(1, IsRequired = false, Name = "newCaptain", DataFormat = DataFormat.Default)]
        [DefaultValue(default(CaptainInfo))]
        public CaptainInfo newCaptain
        {
            get { return _newCaptain; }
            set { _newCaptain = value; }
        }


        /// <summary>
        /// Varint encoding: a value of 300 takes two bytes, and a negative value takes ten.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "money", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "feiqian", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long feiqian
        {
            get { return _feiqian; }
            set { _feiqian = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "tongbao", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long tongbao
        {
            get { return _tongbao; }
            set { _tongbao = value; }
        }

        [ProtoMember(5, Name = "pubid", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> pubid
        {
            get { return _pubid; }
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
