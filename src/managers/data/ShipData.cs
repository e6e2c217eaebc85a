/*
 * Ship and shipbuilding tables with id lookups that return null when nothing matches, plus a
 * grade-to-scale table for sea-battle hulls.
 */
namespace managers.data {
    using System.Collections.Generic;
    using static protobufdata.Param;
    using System.Linq;

    /// <summary>
    /// 船
    /// </summary>
	public class ShipData {
		
		/// <summary>
		/// 船表
		/// </summary>
		public static List<Ship> shipList;
		
		/// <summary>
		/// 造船表
		/// </summary>
		public static List<Compose> composeList;

        /// <summary>
        /// 海战船体放大比例
        /// </summary>
        public static Dictionary<int, float> SHIP_ROAD_SCALE = new Dictionary<int, float>() {
            {1, 2f},
            {2, 1.8f},
            {3, 1.7f},
            {4, 1.7f},
            {5, 1.5f},
            {6, 1.3f},
            {7, 1.1f}
        };

		public ShipData() {
		}

		public static void InitData(List<Ship> ship, List<Compose> compose) {
			shipList = ship;
			composeList = compose;
		}
		
		 
		public static Ship GetShipById(int id) {
			return shipList.FirstOrDefault(delegate(Ship ship) {
				return ship.id == id;
			});
		}
		
		
		public static Compose GetShipCompose(int id) {
			return composeList.FirstOrDefault(delegate(Compose cc) {
				return cc.id == id;
			});
		}

		
		/// <summary>
		/// Grades 1 to 7 read the table, from 2 for grade 1 down to 1.1 for grade 7. Any other
		/// grade, such as 0 or 8, gets 1, meaning no enlargement. The table is public and mutable,
		/// so entries changed elsewhere change what this returns.
		/// </summary>
		public static float GetShipRoadScale(int grade) {
			if (SHIP_ROAD_SCALE.ContainsKey(grade)) {
				return SHIP_ROAD_SCALE[grade];
			} else {
				return 1f;
			}
		}
	}
}
