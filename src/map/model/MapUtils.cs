/*
 * Converts between grid cells and world units at 0.32 per cell; GetL rounds to the nearest cell.
 */
using UnityEngine;

namespace map.model
{
    public class MapUtils
    {
        public MapUtils() {
        }
        public static int GetL(float pos) {
            return Mathf.RoundToInt(pos / 0.32f );
        }

        public static float GetP(int pos) {
            return pos * MapConst.GRID_SIZE;
        }
    }
}
