/*
 * Measures the path length from each city whose is_entry equals CityEntry.CITY to entry city 1 or
 * 12, whichever shares its campid, one search at a time. FindN starts a search for the city at
 * idx. When the finder raises its path-done event, ResultPath appends a constant-declaration line
 * holding the path length, advances idx and calls FindN again. After the last city, the
 * accumulated text is written to the debug log. All of this starts from the constructor.
 */
using com.jallevia.events;
using framework;
using managers;
using map.model;
using messages;
using pathfinding;
using static protobufdata.Param;
using System.Collections.Generic;
using UnityEngine;
using uihandler.vo;

namespace uihandler
{

    /**
     * 计算城池间路径
     * **/
    public class FindCityPaths
    {

        private MapPathFinder finder;
        private List<City> cityList;
        private City enter1, enter2;
        private string str;
        private int idx;

        public FindCityPaths(MapPathFinder finder)
        {
            this.finder = finder;
            // The listener is registered before FindCitys starts the first search, so the first
            // result is caught.
            finder.AddEventListener("寻路完成", ResultPath, false);
            FindCitys();
            str = string.Empty;
        }

        private void ResultPath(com.jallevia.events.Event e)
        {
            PathEvent evt = e as PathEvent;
            // For example, city id 5 with a 37-step path appends "private const int CITY_5=37; //"
            // followed by the city name and "\n\r".
            str += "private const int CITY_" + cityList[idx].id + "=" + evt.rPath.Count + "; //" +cityList[idx].name+ "\n\r";
            idx++;
            FindN();
        }

        /**
         * 计算城池间相连路径长度
         * **/
        private void FindCitys()
        {
            cityList = new List<City>();
            enter1 = managers.data.CityData.GetCityById(1);
            enter2 = managers.data.CityData.GetCityById(12);
            foreach (protobufdata.Param.City item in managers.data.CityData.cityList)
            {
                if (item.is_entry == managers.constant.CityEntry.CITY)//普通城池，并且是入海口
                {
                    cityList.Add(item);
                }
            }
            FindN();
        }


        private void FindN()
        {
            // When idx has passed the last city, the chain ends by logging the whole text.
            if (idx >= cityList.Count )
            {
                Debug.Log(str);
                return;
            }
            City cur = cityList[idx];
            // Cities in city 1's camp go to city 1, and every other city goes to city 12.
            City to = cur.campid == enter1.campid ? enter1 : enter2;
            Debug.Log("航行:" + cur.name+"-->"+to.name);
            // The second coordinate of both the start and the goal is passed negated.
            finder.FindPath(cur.pos[0], -cur.pos[1], to.pos[0], -to.pos[1]);
        }

    }
}
