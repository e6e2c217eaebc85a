/*
 * Carries two Booty lists under protobuf-net tags 1 and 2, laid out exactly like TreasureChoose.
 * Both lists exist from construction and have no setters, and decoding fills them by appending
 * entries in stream order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"TreasureUndo")]
	public class TreasureUndo : IExtensible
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
