/*
 * Constants for tasks. The MOLD values identify the main, daily and reward task groups. The TYPE
 * values are the task kinds that TaskProxy switches on to build intro text, choose navigation and
 * react to a finished main task. They are const, which lets them serve as case labels there.
 */
using framwork.cc;
namespace managers.constant
{
    public class TaskType
    {
        public const int MOLD_MAIN = 1;
        public const int MOLD_DAILY = 2;
        public const int MOLD_WANTED = 3;

        public const int TYPE_1 = 1;

        public const int TYPE_2 = 2;

        public const int TYPE_3 = 3;
        public const int TYPE_4 = 4;
        public const int TYPE_5 = 5;

        public const int TYPE_6 = 6;

        public const int TYPE_7 = 7;

        public const int TYPE_8 = 8;

        public const int TYPE_9 = 9;

        public const int TYPE_10 = 10;

        public const int TYPE_11 = 11;

        public const int TYPE_12 = 12;

        public const int TYPE_13 = 13;

        public const int TYPE_14 = 14;

        public const int TYPE_15 = 15;

        public const int TYPE_16 = 16;

        public const int TYPE_17 = 17;

        public const int TYPE_18 = 18;

        public const int TYPE_19 = 19;

        public const int TYPE_20 = 20;

        public const int TYPE_21 = 21;

        public const int TYPE_22 = 22;

        public const int TYPE_23 = 23;

        public const int TYPE_24 = 24;

        public const int TYPE_25 = 25;

        public const int TYPE_26 = 26;

        public const int TYPE_28 = 28;

        public const int TYPE_29 = 29;

        /// <summary>
        /// Returns the localized group title for the three MOLD values and an empty string for any
        /// other value.
        /// </summary>
        public static string GetModelStr(int model)
        {
            switch (model)
            {
                case MOLD_MAIN:
                    return C.c("主线任务");
                case MOLD_DAILY:
                    return C.c("日常任务");
                case MOLD_WANTED:
                    return C.c("悬赏任务");
            }
            return string.Empty;
        }
    }
}
