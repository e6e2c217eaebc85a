/*
 * Holds a protobuf-net reply whose only field is a packed list of removed mail ids.
 */
using System;

namespace messages.down
{
    /// <summary>
    /// Reply to DeleteMailAll: the ids of the mails removed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DeleteMailAll")]
    [global::System.Serializable]
    public class DeleteMailAll : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<int> _mailIdList = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Packed into one length-prefixed block; for example, ids 5 and 200 take 1 + 2 = 3 payload
        /// bytes. The list is get-only and is filled by appending.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"mailIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> mailIdList
        {
            get { return _mailIdList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
