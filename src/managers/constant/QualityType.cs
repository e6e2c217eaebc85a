/*
 * Maps quality levels 1 to 7 to localized labels in three forms: full color name, star count, or
 * single-character color. Any value outside 1 to 7 yields an empty string.
 */
using framwork.cc;
namespace managers.constant
{
    /// <summary>
    /// 品质 1 白色 2 绿色 3 蓝色 4 紫色 5 橙色 6 金色 7 红色
    /// </summary>

    public class QualityType
    {
        public const int QUALITY1 = 1;
        public const int QUALITY2 = 2;
        public const int QUALITY3 = 3;
        public const int QUALITY4 = 4;
        public const int QUALITY5 = 5;
        public const int QUALITY6 = 6;
        public const int QUALITY7 = 7;

        /// <summary>
        /// useStar picks the star wording instead of the color name; TaskProxy.GetIntro uses the
        /// star form for task type 20. Example: GetQualityStr(3, true) gives the three-star label.
        /// </summary>
        public static string GetQualityStr(int q,bool useStar = false)
        {
            switch (q)
            {
                case QUALITY1:
                    return useStar ? C.c("一星") : C.c("白色");
                case QUALITY2:
                    return useStar ? C.c("二星") : C.c("绿色");
                case QUALITY3:
                    return useStar ? C.c("三星") : C.c("蓝色");
                case QUALITY4:
                    return useStar ? C.c("四星") : C.c("紫色");
                case QUALITY5:
                    return useStar ? C.c("五星") : C.c("橙色");
                case QUALITY6:
                    return useStar ? C.c("六星") : C.c("金色");
                case QUALITY7:
                    return useStar ? C.c("七星") : C.c("红色");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Single-character form of the color names, for the same seven levels.
        /// </summary>
        public static string GetSimpleQualityStr(int q)
        {
            switch (q)
            {
                case QUALITY1:
                    return C.c("白");
                case QUALITY2:
                    return C.c("绿");
                case QUALITY3:
                    return C.c("蓝");
                case QUALITY4:
                    return C.c("紫");
                case QUALITY5:
                    return C.c("橙");
                case QUALITY6:
                    return C.c("金");
                case QUALITY7:
                    return C.c("红");
                default:
                    return string.Empty;
            }
        }
    }
}
