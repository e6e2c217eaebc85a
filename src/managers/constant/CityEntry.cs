/*
 * Integer codes for city entry kinds; TaskProxy.Guide compares Param.City.is_entry against ROAD.
 */
namespace managers.constant
{
    public class CityEntry
    {
        public static int CITY = 1;

        public static int ROAD = 3;

        public static int FUBEN = 4;

        public static int BIG_SEA = 11;

        public static int BIG_SEA_Z = 12;

        public static int BIG_SEA_I = 14;
    }
}
