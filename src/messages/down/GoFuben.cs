/*
 * Holds a nested Zone message under tag 1 and seven numeric fields under tags 2 to 8, encoded by
 * protobuf-net. Only zone is a reference type. It starts null and stays null when the stream has
 * no tag 1, so readers have to check it before use. Every numeric field defaults to 0 and is left
 * out when 0.
 */
using System;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"GoFuben")]
	public class GoFuben : IExtensible
	{
		/// <summary>
		/// Because the DefaultValue is null, a null zone is kept off the wire. A zone that is set
		/// is written length-prefixed as a nested message.
		/// </summary>
		private Zone _zone = null;
		[ProtoMember(1, IsRequired = false, Name=@"zone", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone zone
		{
			get { return _zone; }
			set { _zone = value; }
		}

		private int _speed;
		[ProtoMember(2, IsRequired = false, Name=@"speed", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int speed
		{
			get { return _speed; }
			set { _speed = value; }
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

		private int _fbnum;
		[ProtoMember(6, IsRequired = false, Name=@"fbnum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int fbnum
		{
			get { return _fbnum; }
			set { _fbnum = value; }
		}

		private int _fbnumTongbao;
		[ProtoMember(7, IsRequired = false, Name=@"fbnumTongbao", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int fbnumTongbao
		{
			get { return _fbnumTongbao; }
			set { _fbnumTongbao = value; }
		}

		/// <summary>
		/// This long sits at tag 8, with key byte 0x40. A negative value takes the full ten-byte
		/// varint form.
		/// </summary>
		private long _shell;
		[ProtoMember(8, IsRequired = false, Name=@"shell", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long shell
		{
			get { return _shell; }
			set { _shell = value; }
		}
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
