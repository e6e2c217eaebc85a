/*
 * Protocol Buffers message for registration with five optional string fields, username, account,
 * plat, serverid and accountPlat, numbered 1 to 5. Each defaults to the empty string. The
 * extension object holds fields not known to this class that are read during deserialisation.
 */
using System;
using ProtoBuf;

namespace scene.main.signin
{
    // 注册
    [ProtoContract(Name = @"RegVo")]
    [Serializable]
    public class RegVo : IExtensible
    {
        private string _username = "";
        /// <summary>
        /// Field numbers identify members in the encoded data, so changing or reusing one breaks
        /// compatibility with messages already encoded.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }


        private string _account = "";
        [ProtoMember(2, IsRequired = false, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string account
        {
            get { return _account; }
            set { _account = value; }
        }
        

        private string _plat = "";
        [ProtoMember(3, IsRequired = false, Name = @"plat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string plat
        {
            get { return _plat; }
            set { _plat = value; }
        }

        private string _serverid = "";
        [ProtoMember(4, IsRequired = false, Name = @"serverid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string serverid
        {
            get { return _serverid; }
            set { _serverid = value; }
        }

        private string _accountPlat = "";
        [ProtoMember(5, IsRequired = false, Name = @"accountPlat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string accountPlat
        {
            get { return _accountPlat; }
            set { _accountPlat = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Extensible.GetExtensionObject creates the store only when createIfMissing is true
            // and keeps it in extensionObject.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
