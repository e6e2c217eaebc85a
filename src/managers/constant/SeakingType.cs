/*
 * IsBoss tests bit 6, value 64, of a flag value; SEAKING is 1.
 */
namespace managers.constant
{
    /// <summary>
    /// 海兽
    /// </summary>
    public class SeakingType
    {
        public static int SEAKING = 1;

        public static int BOSS = 1 << 6;

        public static bool IsBoss(int isSeaking)
        {
            return (isSeaking & BOSS) != 0;
        }
    }
}
