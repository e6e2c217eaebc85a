/*
 * Reports the result for one mail id as a protobuf-net message. Scalars sit under tags 1 to 6 and
 * 10 to 11, and three repeated lists of UpdateItem, UpdateShip and CaptainInfo sit under tags 7 to
 * 9. Scalars are set directly, while the lists are filled through their getters because they are
 * created with the object and have no setters. The layout matches GetMailAccessoryAll field for
 * field apart from mailId, so every later tag here is one higher than there.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"GetMailAccessory")]
	public class GetMailAccessory : IExtensible
	{
		/// <summary>
		/// 0 is not written, so a mail id of 0 looks the same on the wire as no id at all.
		/// </summary>
		private int _mailId;
		[ProtoMember(1, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mailId
		{
			get { return _mailId; }
			set { _mailId = value; }
		}
		private int _honor;
		[ProtoMember(2, IsRequired = false, Name=@"honor", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int honor
		{
			get { return _honor; }
			set { _honor = value; }
		}

		private int _roleLevel;
		[ProtoMember(3, IsRequired = false, Name=@"roleLevel", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}

		/// <summary>
		/// long fields with TwosComplement encode as varints of up to ten bytes. For example, 300
		/// becomes key 0x20 followed by 0xAC 0x02.
		/// </summary>
		private long _money;
		[ProtoMember(4, IsRequired = false, Name=@"money", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long money
		{
			get { return _money; }
			set { _money = value; }
		}

		private long _feiqian;
		[ProtoMember(5, IsRequired = false, Name=@"feiqian", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long feiqian
		{
			get { return _feiqian; }
			set { _feiqian = value; }
		}

		private long _tongbao;
		[ProtoMember(6, IsRequired = false, Name=@"tongbao", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long tongbao
		{
			get { return _tongbao; }
			set { _tongbao = value; }
		}
		/// <summary>
		/// Each element becomes one tag-7 record, and an empty list contributes no bytes. Decoding
		/// appends to whatever the list already holds.
		/// </summary>
		private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();
		[ProtoMember(7, Name=@"updateItem", DataFormat = DataFormat.Default)]
		public List<UpdateItem> updateItem
		{
			get { return _updateItem; }
		}

		private readonly List<UpdateShip> _updateShip = new List<UpdateShip>();
		[ProtoMember(8, Name=@"updateShip", DataFormat = DataFormat.Default)]
		public List<UpdateShip> updateShip
		{
			get { return _updateShip; }
		}

		private readonly List<CaptainInfo> _updateCaptain = new List<CaptainInfo>();
		[ProtoMember(9, Name=@"updateCaptain", DataFormat = DataFormat.Default)]
		public List<CaptainInfo> updateCaptain
		{
			get { return _updateCaptain; }
		}

		private int _snum;
		[ProtoMember(10, IsRequired = false, Name=@"snum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int snum
		{
			get { return _snum; }
			set { _snum = value; }
		}

		private int _snumTongbao;
		[ProtoMember(11, IsRequired = false, Name=@"snumTongbao", DataFormat = DataFormat.TwosComplement)]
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
