/*
 * Maps a camp id to its localized name through C.c: CAMP_W and CAMP_N have their own names, and
 * any other id gets the neutral name.
 */
using framwork.cc;
namespace managers.constant
{
    /// <summary>
    /// 阵营
    /// </summary>
    public class CampType
    {
        public static string GetCampName(int campid)
        {
            if (campid==CampType.CAMP_W)
            {
                return C.c("西欧");
            }
            else if(campid==CampType.CAMP_N)
            {
                return C.c("北欧");
            }
            return C.c("中立");
        }

        public const int CAMP_N = 1;
        public const int CAMP_W = 2;
    }
}
