namespace managers.constant
{
    /// <summary>
    /// Note that the values are not contiguous: 2 is unused, and NORMAL is 0.
    /// </summary>
    public class CapacityType
    {

        /// <summary>
        /// 海贼
        /// </summary>
        public const int MASTER = 1;

        /// <summary>
        /// 普通炮弹
        /// </summary>
        public const int NORMAL = 0;

        /// <summary>
        /// 传奇
        /// </summary>
        public const int LEGEND = 3;

        /// <summary>
        /// 海战炮弹
        /// </summary>
        public const int LEGEND_TRUE = 4;

        /// <summary>
        /// BOSS
        /// </summary>
        public const int EPIC = 5;
    }
}
