/*
 * Looks up text by numeric id. Also supplies a title, body and acceptance label for the user
 * agreement, chosen by platform and language. The TONGBAO to HONOR constants are ids into the text
 * table; their doc comments show templates with a {0} placeholder.
 */
namespace managers.data {
	using System.Collections.Generic;
	using static protobufdata.Param;


    public class TextData {
        /// <summary>
        /// 通宝:{0}
        /// </summary>
        public const int TONGBAO = 6;

        /// <summary>
        /// 银两:{0}
        /// </summary>
        public const int MONEY = 7;

        /// <summary>
        /// 出卖数量:{0}
        /// </summary>
        public const int SELL_NUM = 8;

        /// <summary>
        /// 讨伐次数:{0}
        /// </summary>
        public const int FB_NUM = 9;

        /// <summary>
        /// 贝类:{0}
        /// </summary>
        public const int SHELLY = 10;

        /// <summary>
        /// 威望:{0}
        /// </summary>
        public const int HONOR = 11;

        private static List<Text> text;

        public TextData() {
        }
		
		public static void InitData(List<Text> text) {
			TextData.text = text;
		}
		
		public static string GetTxt(int id) {
			// Linear scan that returns the first row with the id; an unknown id gives an empty
			// string rather than null.
			for (int i = 0; i < text.Count; i++) {
				Text t = text[i];
				if (t.id == id) {
					return t.text;
				}
			}
			return string.Empty;
		}

		public static string[] GetProtocol(string plat, string lang) {
        // Index 0 holds the title, 1 the body and 2 the acceptance label.
        string[] protocol = new string[3];
        // Only the facebook platform with language "cht" gets the traditional-script text. Any
        // other combination, including facebook with another language, falls through to the
        // simplified-script version below. Body lines are separated by "\n\r".
        if (plat == managers.plat.Plat.facebook.name && lang == "cht") {
            protocol[0] = "大航海家手游用戶許可協議";
            protocol[1] = "用戶須知：開始遊戲前，請各位用戶先行閱讀本《軟件許可協議》\n\r1.本遊戲由我司開發，本公司享有該遊戲一切版權等知識產權，受相關法律法規保護，禁止任何形式的破解、盜用等行為。\n\r2.本遊戲現處於不刪檔測試階段，測試結束後玩家數據會予以保留。\n\r3.此版本可能有各種BUG及不完善之處，嚴禁將其用於牟利或是散布不利於本遊戲之言論。\n\r4.本次測試將開放玩家充值。\n\r\n\r本《協議》的一切解釋權與修改權歸示例工作室";
            protocol[2] = "我已閱讀並同意以上協議";
            return protocol;
        }
        protocol[0] = "大航海家手游用户许可协议";
        protocol[1] = "用户须知：开始游戏前，请各位用户先行阅读本《软件许可协议》\n\r1.本游戏由我司开发，本公司享有该游戏一切版权等知识产权，受国家相关法律法规保护，禁止任何形式的破解、盗用等行为。\n\r2.本游戏现处于测试阶段，可能有各种BUG及不完善之处，严禁将其用于牟利或是散布不利于本游戏之言论。\n\r3.本游戏现处于删档测试阶段，测试结束后不保留存档数据。\n\r4.本次测试将开放玩家充值，测试结束后，我们会保留玩家充值数据，在以后的所有游戏版本中，将会双倍返还，直到公测版本。\n\r\n\r本《协议》的一切解释权与修改权归样本工作室";
        protocol[2] = "我已阅读并同意以上协议"; 
        return protocol;
    }
		
    }
}
