/*
 * Holds the city, goods-to-city and road tables in public static lists set by InitData. Answers
 * lookups by city id, by goods id, and for the first road. Lookups return null or 0 when nothing
 * matches, but throw if called before InitData.
 */
namespace managers.data {
	using System.Collections.Generic;
	using static protobufdata.Param;
	using System.Linq;


    public class CityData {

        public static List<City> cityList;
        public static List<Gcity> gCityList;
        public static List<Road> roadList;

        public CityData() {
        }

        public static void InitData(List<City> citys, List<Gcity> gcitys, List<Road> roads) {
            cityList = citys;
            gCityList = gcitys;
            roadList = roads;
        }

        public static City GetCityById(int cityid) {
            return cityList.FirstOrDefault(delegate(City city) {
                return city.id == cityid;
            });
		}

        public static Road GetRoad() {
			// Always the first road row, whatever it is; an empty road list makes this indexer
			// throw ArgumentOutOfRangeException.
			return roadList [0];
		}
		
		public static int GetCityByGoods(int goodsid) {
			// Checks all five goods slots of each row and returns the city of the first row that
			// lists the goods in any slot. If no row does, FirstOrDefault over ints yields 0.
			return
                gCityList
                    .Where(delegate(Gcity gcity) {
                        return
                            gcity.goods1 == goodsid ||
                                gcity.goods2 == goodsid ||
                                gcity.goods3 == goodsid ||
                                gcity.goods4 == goodsid ||
                                gcity.goods5 == goodsid;
                    })
                    .Select(delegate(Gcity gcity) {
                        return gcity.city; 
                    })
                    .FirstOrDefault(); 
		}
	}
}
