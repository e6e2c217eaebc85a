/*
 * Holds six optional scalar fields of a protobuf-net message: five ints and one bool. The tags run
 * 1, then 6 through 10, and tags 2 to 5 are unused. Any such field a peer sends ends up in the
 * extension object and is written back out if this object is serialized again.
 */
using System;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"FubenWatch")]
	public class FubenWatch : IExtensible
	{
		private int _passNum;
		[ProtoMember(1, IsRequired = false, Name=@"passNum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int passNum
		{
			get { return _passNum; }
			set { _passNum = value; }
		}

		/// <summary>
		/// TwosComplement is plain varint encoding. Small non-negative values take one byte, but a
		/// negative int is sign-extended to ten bytes.
		/// </summary>
		private int _currency;
		[ProtoMember(6, IsRequired = false, Name=@"currency", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int currency
		{
			get { return _currency; }
			set { _currency = value; }
		}

		private int _cost;
		[ProtoMember(7, IsRequired = false, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int cost
		{
			get { return _cost; }
			set { _cost = value; }
		}

		private int _freenum;
		[ProtoMember(8, IsRequired = false, Name=@"freenum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int freenum
		{
			get { return _freenum; }
			set { _freenum = value; }
		}

		private int _userorder;
		[ProtoMember(9, IsRequired = false, Name=@"userorder", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int userorder
		{
			get { return _userorder; }
			set { _userorder = value; }
		}

		/// <summary>
		/// This defaults to false, which is not emitted. true encodes as key byte 0x50 (tag 10)
		/// followed by 0x01.
		/// </summary>
		private bool _isFirst;
		[ProtoMember(10, IsRequired = false, Name=@"isFirst", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool isFirst
		{
			get { return _isFirst; }
			set { _isFirst = value; }
		}
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
