/*
 * Carries the outcome of one strengthen step as a protobuf-net message: three int results, a list
 * of UpdateItem, three long values and one optional UpdateShip. Unlike in the mail messages,
 * updateShip here is a single nested message rather than a list. Scalars are set directly, and the
 * item list is filled through its getter.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"Strengthen")]
	public class Strengthen : IExtensible
	{
		/// <summary>
		/// 0 is the default and is not written, so an ending of 0 and an absent field decode alike.
		/// </summary>
		private int _ending;
		[ProtoMember(1, IsRequired = false, Name=@"ending", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int ending
		{
			get { return _ending; }
			set { _ending = value; }
		}

		private int _snumSucc;
		[ProtoMember(2, IsRequired = false, Name=@"snumSucc", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int snumSucc
		{
			get { return _snumSucc; }
			set { _snumSucc = value; }
		}

		private int _snumFail;
		[ProtoMember(3, IsRequired = false, Name=@"snumFail", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int snumFail
		{
			get { return _snumFail; }
			set { _snumFail = value; }
		}
		/// <summary>
		/// Tag 4 sits between the int fields and the long fields. Each UpdateItem is written as its
		/// own record, and decoding appends the items in order.
		/// </summary>
		private readonly List<UpdateItem> _updateItem = new List<UpdateItem>();
		[ProtoMember(4, Name=@"updateItem", DataFormat = DataFormat.Default)]
		public List<UpdateItem> updateItem
		{
			get { return _updateItem; }
		}

		private long _money;
		[ProtoMember(5, IsRequired = false, Name=@"money", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long money
		{
			get { return _money; }
			set { _money = value; }
		}

		private long _feiqian;
		[ProtoMember(6, IsRequired = false, Name=@"feiqian", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long feiqian
		{
			get { return _feiqian; }
			set { _feiqian = value; }
		}

		private long _tongbao;
		[ProtoMember(7, IsRequired = false, Name=@"tongbao", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long tongbao
		{
			get { return _tongbao; }
			set { _tongbao = value; }
		}

		/// <summary>
		/// This starts null and stays null unless the stream carries tag 8, so readers must check
		/// it before use. A null value writes nothing.
		/// </summary>
		private UpdateShip _updateShip = null;
		[ProtoMember(8, IsRequired = false, Name=@"updateShip", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public UpdateShip updateShip
		{
			get { return _updateShip; }
			set { _updateShip = value; }
		}
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
