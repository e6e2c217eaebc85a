namespace utils
{
	/// <summary>
	/// Config item types (managers.constant.ItemType) of the four strengthenable equipment slots,
	/// each raising one stat (framework.utils.ProtobufUtils.Get4Prop), and of strengthening material.
	/// </summary>
	public enum ItemType
	{
		// 攻击
		HAT = 2,
		// 耐久
		WEAPON = 1,
		// 防御
		CLOTHES = 5,
		// 射速
		SHOES = 8,
		STRENGTH_MATERIAL = 22
	}
}
