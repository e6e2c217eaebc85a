/*
 * Integer codes for scene types; they are static fields rather than const, so they cannot be
 * switch case labels.
 */
namespace managers.constant
{
   
    /// <summary>
    /// 场景类型
    /// </summary>
    public class ZoneType
    {
        public static int ZONE_TYPE_CITY = 1;

        public static int ZONE_TYPE_SEA = 2;

        public static int ZONE_TYPE_ROAD = 3;

        public static int ZONE_TYPE_FUBTN = 4;

        public static int ZONE_TYPE_YY = 11;

        /// <summary>
        /// 船长竞技
        /// </summary>
        public static int ZONE_TYPE_FORCE_FIGHT = 5;
    }
}
