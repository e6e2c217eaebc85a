/*
 * Wraps a single repeated field of ActInfo records so protobuf-net can send a whole list as one
 * message; an empty list encodes as zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActWeekUpdate")]
  public class ActWeekUpdate : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The list is never null and cannot be replaced; decoding appends each ActInfo read under tag
    /// 1 to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::messages.down.ActInfo> _actlist = new global::System.Collections.Generic.List<global::messages.down.ActInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"actlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::messages.down.ActInfo> actlist
    {
      get { return _actlist; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
