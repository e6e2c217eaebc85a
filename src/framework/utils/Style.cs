/*
 * Color constants and helpers that wrap strings in Unity UI rich-text tags, plus a grayscale
 * switch for Image components. The returned strings only render as styled when the receiving text
 * component has rich text enabled.
 */
using UnityEngine;
using UnityEngine.UI;

namespace framework.utils
{
    public class Style
    {

        public const string rolename = "#04d1ff";
        

        public const string server = "#ffdb66";
        public const string extraNum = "#00FF00";
        /// <summary>
        /// 血量 经验 人数上限
        /// </summary>
        public const string extra = "#00FF00";
        /// <summary>
        /// 攻击力
        /// </summary>
        public const string less = "#FF0000";
        public const string normal = "#ffffff";
        public const string prominent = "#DFAC59";
        public const string money = "#DDDDDDFF";
        public const string tongbao = "#FFEB64FF";
        public const string honor = "#82E600FF";
        public const string Private = "#FF00FFFF";
        public const string strength = "#FFFF00";

        /// <summary>
        /// For example, SetColor("5", Style.less) returns &lt;color=#FF0000&gt;5&lt;/color&gt;. The
        /// color can be any value the tag accepts, such as the constants above.
        /// </summary>
        public static string SetColor(string str, string color)
        {
            string colorstr = "<color=" + color + ">" + str + "</color>";
            return colorstr;
        }

        public static string SetSize(string str, string size)
        {
            string colorstr = "<size=" + size + ">" + str + "</size>";
            return colorstr;
        }

        public static string SetBord(string str)
        {
            return "<b>" + str + "</b>";
        }

        /// <summary>
        /// The material is replaced only when its name is not "gray". The first call swaps in a new
        /// material built from the UI/shader/gray shader, and later calls only set its _UseGray
        /// flag to 1 or 0.
        /// </summary>
        public static void SetGray(Image image, bool gray)
        {
            if (image.material.name != "gray")
                image.material = new Material(Resources.Load<Shader>("UI/shader/gray")) { name = "gray" };
            image.material.SetInt("_UseGray", (gray ? 1 : 0));

        }

        /// <summary>
        /// Qualities 2 and 6 reuse the extraNum and strength constants. Any value outside 1 to 7
        /// gets the same color as quality 1.
        /// </summary>
        public static string GetQualityColor(int quality)
        {
            switch (quality)
            {
                case 1:
                    return "#D9D9D9";
                case 2:
                    return Style.extraNum;
                case 3:
                    return "#00CCFF";
                case 4:
                    return "#FF00FF";
                case 5:
                    return "#FF6633";
                case 6:
                    return Style.strength;
                case 7:
                    return "#FF3366";
                default:
                    return "#D9D9D9";
            }
        }



    }
}
