/*
 * Reports a combined result with no mail id. It has the same scalar fields and three lists as
 * GetMailAccessory, but numbered from tag 1, so the two types do not share a wire layout even
 * though their properties share names. All lists start empty, are reached only through getters,
 * and are filled by decoding appending into them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"GetMailAccessoryAll")]
	public class GetMailAccessoryAll : IExtensible
	{
		/// <summary>
		/// Tag 1 here carries honor, whereas in GetMailAccessory tag 1 is mailId. Decoding bytes of
		/// one type as the other would put each value under the neighbouring property.
		/// </summary>
		private int _honor;
		[ProtoMember(1, IsRequired = false, Name=@"honor", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int honor
		{
			get { return _honor; }
			set { _honor = value; }
		}

		private int _roleLevel;
		[ProtoMember(2, IsRequired = false, Name=@"roleLevel", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}

		private long _money;
		[ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long money
		{
			get { return _money; }
			set { _money = value; }
		}

		private long _feiqian;
		[ProtoMember(4, IsRequired = false, Name=@"feiqian", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long feiqian
		{
			get { return _feiqian; }
			set { _feiqian = value; }
		}

		private long _tongbao;
		[ProtoMember(5, IsRequired = false, Name=@"tongbao", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long tongbao
		{
			get { return _tongbao; }
			set { _tongbao = value; }
		}
		private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();
		[ProtoMember(6, Name=@"updateItem", DataFormat = DataFormat.Default)]
		public List<UpdateItem> updateItem
		{
			get { return _updateItem; }
		}

		private readonly List<UpdateShip> _updateShip = new List<UpdateShip>();
		[ProtoMember(7, Name=@"updateShip", DataFormat = DataFormat.Default)]
		public List<UpdateShip> updateShip
		{
			get { return _updateShip; }
		}

		/// <summary>
		/// CaptainInfo entries are each written as a tag-8 record in list order and read back in
		/// that order.
		/// </summary>
		private readonly List<CaptainInfo> _updateCaptain = new List<CaptainInfo>();
		[ProtoMember(8, Name=@"updateCaptain", DataFormat = DataFormat.Default)]
		public List<CaptainInfo> updateCaptain
		{
			get { return _updateCaptain; }
		}

		private int _snum;
		[ProtoMember(9, IsRequired = false, Name=@"snum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int snum
		{
			get { return _snum; }
			set { _snum = value; }
		}

		/// <summary>
		/// This defaults to 0 and is written only when nonzero. A value of 2 encodes as 0x50 0x02.
		/// </summary>
		private int _snumTongbao;
		[ProtoMember(10, IsRequired = false, Name=@"snumTongbao", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int snumTongbao
		{
			get { return _snumTongbao; }
			set { _snumTongbao = value; }
		}
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
