/*
 * Sends a Booty list under tag 1, an UpdateItem list under tag 2 and two long values under tags 3
 * and 4, encoded with protobuf-net. Its tag-1 list matches the first field of TreasureChoose and
 * TreasureUndo, but tag 2 holds UpdateItem here rather than Booty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"TreasureTransfer")]
	public class TreasureTransfer : IExtensible
	{
		private readonly List<Booty> _updateRawTreasure = new List<Booty>();
		[ProtoMember(1, Name=@"updateRawTreasure", DataFormat = DataFormat.Default)]
		public List<Booty> updateRawTreasure
		{
			get { return _updateRawTreasure; }
		}

		private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();
		[ProtoMember(2, Name=@"updateItem", DataFormat = DataFormat.Default)]
		public List<UpdateItem> updateItem
		{
			get { return _updateItem; }
		}

		/// <summary>
		/// Both longs are left out when 0, and a negative value encodes as a ten-byte varint.
		/// </summary>
		private long _feiqian;
		[ProtoMember(3, IsRequired = false, Name=@"feiqian", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long feiqian
		{
			get { return _feiqian; }
			set { _feiqian = value; }
		}

		private long _tongbao;
		[ProtoMember(4, IsRequired = false, Name=@"tongbao", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long tongbao
		{
			get { return _tongbao; }
			set { _tongbao = value; }
		}
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
