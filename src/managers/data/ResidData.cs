/*
 * Resource names for item icons, quality frames, ribbons and buttons, kept as string constants,
 * plus GetIconQ, which maps a quality number to a frame sprite name. Some values carry a folder
 * prefix and others are bare names. faceBg, caidai and btnBody hold the prefixed form, while
 * iconBg, caidai4, caidai5 and the btn sprites hold bare names from the same naming series.
 */
namespace managers.data
{
    using static protobufdata.Param;
    using UnityEngine;

    /// <summary>
    /// 道具常用资源id
    /// </summary>
    public class ResidData  {
		
        public const string UNKOWN = "item_noone.psd";

        /// <summary>
        /// 银两
        /// </summary>
        public const string MONEY = "item_money.psd";

        /// <summary>
        /// 通宝
        /// </summary>
        public const string TB_OR_FQ = "item_gold.psd";

        /// <summary>
        /// 威望
        /// </summary>
        public const string HONOR = "item_exp.psd";

        /// <summary>
        /// 贝类
        /// </summary>
        public const string SHELLY = "item_shelly.psd";
		
		/// <summary>
		/// FBNUM and SNUM have no file extension, unlike the item icon constants above.
		/// </summary>
		public const string FBNUM = "item_fbnum";
		
		public const string SNUM = "item_snum";

		public const string faceBg = "UI/图标品质框";
		public const string iconBg = "图标品质框_7";

		
		public const string caidai	= "UI/彩带";

		public const string caidai4	= "彩带_4";
		public const string caidai5	= "彩带_5";
	  
		public const string btnBody	= "UI/lang/按钮";
		
		public const string btnHightTab = "按钮_41";
		
		public const string btnHightTabNormal = "按钮_40";
		
		public const string btnTab = "按钮_19";
		
		public const string btnTabNormal = "按钮_18";
		
		public const string btnRank1 = "按钮_44";
		
		public const string btnRank2 = "按钮_45";
		
		public const string btnRank3 = "按钮_46";

        public ResidData() {
        }

        /// <summary>
        /// 品质资源
        /// </summary>
        public static string GetIconQ(int q) {
            // Quality 1 through 6 maps to frame suffix q minus 1, so 3 gives _2. Quality 7 and
            // every other value, including 0, negatives or 8, fall to the default and give suffix
            // _6.
            switch (q){	 
                case 1:
                    return "图标品质框_0";
                case 2:
                    return "图标品质框_1";
                case 3:
                    return "图标品质框_2";
                case 4:
                    return "图标品质框_3";
                case 5:
                    return "图标品质框_4";
                case 6:
                    return "图标品质框_5";
                default://7
                    return "图标品质框_6";
            }
        }
    }
}
