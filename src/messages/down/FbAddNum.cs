/*
 * Carries four optional integer fields that protobuf-net encodes under tags 1, 2, 3 and 5. Each
 * property reads and writes its own backing field, so decoding sets only the fields present on the
 * wire and any absent field stays 0. Tag 4 is unused here, so a field 4 sent by a peer is kept in
 * the extension object rather than lost.
 */
using System;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"FbAddNum")]
	public class FbAddNum : IExtensible
	{
		private long _feiqian;
		[ProtoMember(1, IsRequired = false, Name=@"feiqian", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long feiqian
		{
			get { return _feiqian; }
			set { _feiqian = value; }
		}

		private long _tongbao;
		[ProtoMember(2, IsRequired = false, Name=@"tongbao", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long tongbao
		{
			get { return _tongbao; }
			set { _tongbao = value; }
		}

		private int _fbnum;
		/// <summary>
		/// IsRequired is false and the default is 0, so 0 is never written and the receiver cannot
		/// tell it apart from an absent field. A value of 3 encodes as key byte 0x18 (tag 3 shifted
		/// left by 3, varint wire type 0) followed by 0x03.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"fbnum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int fbnum
		{
			get { return _fbnum; }
			set { _fbnum = value; }
		}

		private int _fbnumTongbao;
		[ProtoMember(5, IsRequired = false, Name=@"fbnumTongbao", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int fbnumTongbao
		{
			get { return _fbnumTongbao; }
			set { _fbnumTongbao = value; }
		}
		/// <summary>
		/// Protobuf-net fills this lazily with unknown fields through GetExtensionObject, and only
		/// creates it when asked with createIfMissing true.
		/// </summary>
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
