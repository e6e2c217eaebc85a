/*
 * Reports two Booty lists under tags 1 and 2, followed by four optional ints under tags 3 to 6,
 * all encoded through protobuf-net. The lists are readonly and are filled by appending during
 * decoding. The ints default to 0 and are left off the wire when 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"TreasureEnd")]
	public class TreasureEnd : IExtensible
	{
		/// <summary>
		/// Holds Booty entries as repeated tag-1 records in list order. An empty list writes
		/// nothing and decodes back as an empty list, never null.
		/// </summary>
		private readonly List<Booty> _rawTreasure = new List<Booty>();
		[ProtoMember(1, Name=@"rawTreasure", DataFormat = DataFormat.Default)]
		public List<Booty> rawTreasure
		{
			get { return _rawTreasure; }
		}

		private readonly List<Booty> _treasure = new List<Booty>();
		[ProtoMember(2, Name=@"treasure", DataFormat = DataFormat.Default)]
		public List<Booty> treasure
		{
			get { return _treasure; }
		}

		private int _leftBoss;
		[ProtoMember(3, IsRequired = false, Name=@"leftBoss", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int leftBoss
		{
			get { return _leftBoss; }
			set { _leftBoss = value; }
		}

		/// <summary>
		/// Tag 4 has key byte 0x20, so a value of 7 encodes as 0x20 0x07.
		/// </summary>
		private int _oldPassNum;
		[ProtoMember(4, IsRequired = false, Name=@"oldPassNum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int oldPassNum
		{
			get { return _oldPassNum; }
			set { _oldPassNum = value; }
		}

		private int _passNum;
		[ProtoMember(5, IsRequired = false, Name=@"passNum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int passNum
		{
			get { return _passNum; }
			set { _passNum = value; }
		}

		private int _fubenid;
		[ProtoMember(6, IsRequired = false, Name=@"fubenid", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int fubenid
		{
			get { return _fubenid; }
			set { _fubenid = value; }
		}
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
