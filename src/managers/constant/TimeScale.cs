namespace managers.constant
{
    /// <summary>
    /// Speed multiplier. For example, 4 finishes four times as fast as normal (1).
    /// </summary>
    public class TimeScale
    {
        /// <summary>
        /// 马上完成
        /// </summary>
        public const int fast = 4;

        /// <summary>
        /// 加速完成
        /// </summary>
        public const int soon = 2;

        /// <summary>
        /// 正常完成
        /// </summary>
        public const int normal = 1;
    }
}
