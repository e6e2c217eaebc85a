/*
 * Estimates how far along the sea route a target city lies from a point or from another city. For
 * a point, GetDistance finds the nearest CITY-type city by straight-line distance. It then adds
 * that gap to the route distance between the two cities, taken from a static table of route
 * positions keyed by city id.
 */
using static protobufdata.Param;
using System.Collections.Generic;
using UnityEngine;
using managers.constant;
using managers.data;

namespace managers.utils
{
	// 计算物品在航线上的相对位置
	public class CityDistance 
	{
		/// <summary>
		/// The ids of both cities must be keys here, or the lookup throws KeyNotFoundException.
		/// </summary>
		public static Dictionary<int, int> distanceDict;

		static CityDistance () 
		{
			Dictionary<int, int> map = new Dictionary<int, int>();
			map.Add(2, 9);
			map.Add(3, 41);
			map.Add(4, 70);
			map.Add(5, 83);
			map.Add(6, 88);
			map.Add(7, 107);
			map.Add(8, 155);
			map.Add(9, 143);
			map.Add(10, 147);
			map.Add(11, 188);
			map.Add(13, 36);
			map.Add(14, 90);
			map.Add(15, 191);
			map.Add(16, 214);
			map.Add(17, 228);
			map.Add(18, 243);
			map.Add(19, 256);
			map.Add(20, 284);
			map.Add(21, 334);
			map.Add(22, 345);
			distanceDict = map;
			
		}

		public static float GetDistance(int sx, int sy, City targetCity)
		{
			float minValue = int.MaxValue;
			City minCity = null;
			foreach(City city in CityData.cityList)
			{
				if(city.is_entry != CityEntry.CITY)
				{
					continue;
				}
				float d = Mathf.Sqrt(Mathf.Pow(sx - city.pos[0], 2) + Mathf.Pow(sy - city.pos[1], 2));
				if(d < minValue)
				{
					minValue = d;
					minCity = city;
				}
			}
			float value = GetDistance(minCity, targetCity);
			value += minValue;
			return value;
		}

		// 计算目标城市在当前城市航线上的相对位置（距离）
		public static float GetDistance(City minCity, City targetCity)
		{
			float distance;
			int nowCityValue = distanceDict[targetCity.id];
			int minCityValue = distanceDict[minCity.id];
			if(minCity.campid != targetCity.campid)
			{
				// Example: if ids 3 and 13 are in different camps and the road length is 64000,
				// this gives 41 + 36 + 64000 / 1000 / 0.32 = 77 + 200 = 277.
				distance = (nowCityValue + minCityValue) + (CityData.GetRoad().length / 1000 / 0.32f);
			}
			else if(nowCityValue > minCityValue)
			{
				// Within the same camp the result is the absolute gap; for example, ids 3 and 5
				// give 83 - 41 = 42.
				distance = nowCityValue - minCityValue;
			}
			else
			{
				distance = minCityValue - nowCityValue;
			}
			return distance;
		}
	}
}
