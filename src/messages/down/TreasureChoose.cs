/*
 * Returns two lists of Booty under protobuf-net tags 1 and 2. Both lists are created empty with
 * the object, exposed only through getters, and filled by decoding appending to them. The field
 * layout is the same as TreasureUndo, so bytes written for one decode as the other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"TreasureChoose")]
	public class TreasureChoose : IExtensible
	{
		private readonly List<Booty> _updateRawTreasure = new List<Booty>();
		[ProtoMember(1, Name=@"updateRawTreasure", DataFormat = DataFormat.Default)]
		public List<Booty> updateRawTreasure
		{
			get { return _updateRawTreasure; }
		}

		private readonly List<Booty> _updateTreasure = new List<Booty>();
		[ProtoMember(2, Name=@"updateTreasure", DataFormat = DataFormat.Default)]
		public List<Booty> updateTreasure
		{
			get { return _updateTreasure; }
		}
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
