/*
 * Wraps one optional Fsa message under tag 1 as the DareMsgUpdate contract for protobuf-net.
 */
using System;
using ProtoBuf;

namespace messages.down {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DareMsgUpdate")]
  public class DareMsgUpdate : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// text is null by default and after decoding a payload without tag 1, so callers must check it
    /// before reading it.
    /// </summary>
    private global::messages.down.Fsa _text = null;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public global::messages.down.Fsa text
    {
      get { return _text; }
      set { _text = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
