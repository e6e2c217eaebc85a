/*
 * Carries a list of UpdateItem records under tag 1 and an int awardStatus under tag 2, as the
 * DareAward contract for protobuf-net.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DareAward")]
  public class DareAward : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The list is read-only and always present. Merging a second payload into the same instance
    /// appends to the UpdateItem entries already there instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::messages.down.UpdateItem> _updateItem = new global::System.Collections.Generic.List<global::messages.down.UpdateItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"updateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::messages.down.UpdateItem> updateItem
    {
      get { return _updateItem; }
    }
  
    /// <summary>
    /// An awardStatus of 0 is not written, so a receiver sees 0 whether or not the sender set it.
    /// </summary>
    private int _awardStatus;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"awardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int awardStatus
    {
      get { return _awardStatus; }
      set { _awardStatus = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
