/*
 * Wraps Unity's integer Random.Range, so b is exclusive: GetRandom(1, 6) yields 1 to 5.
 */
using UnityEngine;

namespace framework.utils
{
    public class XMath
    {
        public XMath()
        {
        }

        public static int GetRandom(int s, int b)
        {
            return UnityEngine.Random.Range(s, b);
        }

    }
}
