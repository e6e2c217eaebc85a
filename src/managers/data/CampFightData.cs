/*
 * Static holder for dare award config; InitData keeps the given list by reference.
 */
using static protobufdata.Param;
using System.Collections.Generic;

namespace managers.data
{
    public class CampFightData
    {
        public static List<DareAward> dareAward;

        public static void InitData(List<DareAward> dareAward)
        {
            CampFightData.dareAward = dareAward;
        }
    }
}
