/*
 * Describes a list of FubenInfo entries, two int counters and a list of Fsa values, all encoded
 * with protobuf-net. Both outer lists are created with the object and have no setters, so decoding
 * appends into them and callers fill them with Add. FubenInfo is a nested message whose tag
 * numbering starts again at 1, independent of the outer tags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace messages.down
{
	[Serializable, ProtoContract(Name=@"FubenUI")]
	public class FubenUI : IExtensible
	{
		/// <summary>
		/// The list instance never changes. Deserializing into an object that already holds entries
		/// appends to them instead of replacing them, and an empty list writes nothing to the
		/// stream.
		/// </summary>
		private readonly List<FubenUI.FubenInfo> _fubenlist = new List<FubenUI.FubenInfo>();
		[ProtoMember(1, Name=@"fubenlist", DataFormat = DataFormat.Default)]
		public List<FubenUI.FubenInfo> fubenlist
		{
			get { return _fubenlist; }
		}

		private int _fbnum;
		[ProtoMember(2, IsRequired = false, Name=@"fbnum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int fbnum
		{
			get { return _fbnum; }
			set { _fbnum = value; }
		}

		private int _fbnumTongbao;
		[ProtoMember(3, IsRequired = false, Name=@"fbnumTongbao", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int fbnumTongbao
		{
			get { return _fbnumTongbao; }
			set { _fbnumTongbao = value; }
		}

		/// <summary>
		/// Each element is written as its own field-4 record in list order, and decoding adds the
		/// elements back in that same order.
		/// </summary>
		private readonly List<Fsa> _text = new List<Fsa>();
		[ProtoMember(4, Name=@"text", DataFormat = DataFormat.Default)]
		public List<Fsa> text
		{
			get { return _text; }
		}
		IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
			[Serializable, ProtoContract(Name=@"FubenInfo")]
			public class FubenInfo : IExtensible
			{
				private int _fubenid;
				[ProtoMember(1, IsRequired = false, Name=@"fubenid", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
				public int fubenid
				{
					get { return _fubenid; }
					set { _fubenid = value; }
				}

				/// <summary>
				/// This starts as string.Empty, and because the DefaultValue is "", an empty name
				/// is not written. An absent field therefore decodes to string.Empty, not null.
				/// </summary>
				private string _name = string.Empty;
				[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
				[System.ComponentModel.DefaultValue("")]
				public string name
				{
					get { return _name; }
					set { _name = value; }
				}

				private string _server = string.Empty;
				[ProtoMember(3, IsRequired = false, Name=@"server", DataFormat = DataFormat.Default)]
				[System.ComponentModel.DefaultValue("")]
				public string server
				{
					get { return _server; }
					set { _server = value; }
				}

				private int _passNum;
				[ProtoMember(4, IsRequired = false, Name=@"passNum", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
				public int passNum
				{
					get { return _passNum; }
					set { _passNum = value; }
				}

				/// <summary>
				/// false is the default and is not written, so only true puts a tag-5 record on the
				/// wire.
				/// </summary>
				private bool _isNew;
				[ProtoMember(5, IsRequired = false, Name=@"isNew", DataFormat = DataFormat.Default)]
				[System.ComponentModel.DefaultValue(default(bool))]
				public bool isNew
				{
					get { return _isNew; }
					set { _isNew = value; }
				}
				IExtension extensionObject;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
	}
	
}
