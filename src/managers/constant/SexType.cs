/*
 * Integer codes for the two sex values, 1 and 2.
 */
namespace managers.constant
{
    public class SexType
    {
        public static int MALE = 1;

        public static int FEMALE = 2;
    }
}
