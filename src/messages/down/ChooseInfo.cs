/*
 * Defines ChooseInfo, a protobuf-net message holding an int id, two Booty lists, a packed int list
 * and an int treasureNum. ChooseUpdate and PkEnd embed it in their fighter1 and fighter2 fields,
 * so changing its field numbers affects both of those messages.
 */
using System;
using System.Collections.Generic;

namespace messages.down
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChooseInfo")]
	public class ChooseInfo : global::ProtoBuf.IExtensible
	{
		public ChooseInfo() {}
		
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private readonly global::System.Collections.Generic.List<global::messages.down.Booty> _updateGoods = new global::System.Collections.Generic.List<global::messages.down.Booty>();
		[global::ProtoBuf.ProtoMember(2, Name=@"updateGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.Booty> updateGoods
		{
			get { return _updateGoods; }
		}
		
		private readonly global::System.Collections.Generic.List<global::messages.down.Booty> _updateTreasure = new global::System.Collections.Generic.List<global::messages.down.Booty>();
		[global::ProtoBuf.ProtoMember(3, Name=@"updateTreasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::messages.down.Booty> updateTreasure
		{
			get { return _updateTreasure; }
		}
		
		private readonly global::System.Collections.Generic.List<int> _masterList = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Packed like Act's int lists: one tag and a byte length, then the values as varints.
		/// Under TwosComplement, a negative entry costs ten bytes instead of at most five.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"masterList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
		public global::System.Collections.Generic.List<int> masterList
		{
			get { return _masterList; }
		}
	  
		private int _treasureNum = default(int);
		/// <summary>
		/// treasureNum is a separate int under field 5, and nothing here sets it from the size of
		/// updateTreasure. The two can therefore disagree if only one is set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"treasureNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int treasureNum
		{
			get { return _treasureNum; }
			set { _treasureNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
