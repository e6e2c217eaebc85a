/*
 * Keeps its own road table, filled by its InitData separately from CityData's road list, and finds
 * a road by id with a linear scan. Returns null when no row matches.
 */
namespace managers.data {
	using System.Collections.Generic;
	using static protobufdata.Param;
    using System.Linq;
				 

public class RoadData {
		
		
		private static List<Road> roadList;

	public RoadData() {
	}
		
	public static void InitData(List<Road> road) {
		roadList = road;
	}
		
	public static Road GetRoad(int roadid) {
		return roadList.FirstOrDefault(delegate(Road road) {
			return road.id == roadid;
		});
	}
}
}
