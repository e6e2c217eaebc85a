/*
 * Holds one grid cell as two integers, x in field 1 and y in field 2, and is the element type that
 * SceneLine repeats to describe a route.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace messages.up
{
    /// <summary>
    /// One grid cell of a sea route sent in SceneLine.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Pos")]
    public class Pos : global::ProtoBuf.IExtensible
    {
        private int _x;
        /// <summary>
        /// x and y are each omitted when 0, so cell (0,0) serializes as an empty message; inside
        /// SceneLine it still appears as its own element, 0x0A 0x00, and keeps its place in the
        /// route.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }

        private int _y;
        /// <summary>
        /// Cell (2,3) encodes as 0x08 0x02 0x10 0x03.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }

#region IExtensible
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
