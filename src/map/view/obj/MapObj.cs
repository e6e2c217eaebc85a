/*
 * Builds the clickable objects for the current zone from CityData.cityList, skipping cities whose
 * campid differs from the player's zone sceneid. The entry type decides the view: a city button
 * plus name view wrapped in MapCity, a road arrow wrapped in MapRoad, or a fixed dungeon-entry
 * view with no click handler. Any other entry type creates nothing.
 */
using com.jallevia.events;
using framework.gui;
using managers;
using managers.data;
using messages.down;
using static protobufdata.Param;
using UnityEngine;
using UnityEngine.UI;
using uihandler;
using managers.constant;

namespace map.view.obj
{
    public class MapObj : MonoWapper
    {

        public MapObj() {
            
        }
        protected override void InitStart()
        {

            foreach(City city in CityData.cityList) {
                if (city.campid != Proxies.player.vo.zone.sceneid) {
                    continue;
                }
                
                GameObject taskCtr = null;
                if (city.is_entry == CityEntry.CITY) {
                    // The city button prefab is chosen by resid, while its name view is chosen by
                    // city id.
                    taskCtr = GetView("citybtn/cityBtn" + city.resid, gameObject.transform);
                    GameObject name = GetView("citybtn/cityName" + city.id, taskCtr.transform);
                    new MapCity(taskCtr.transform, city);
                }else if (city.is_entry == CityEntry.ROAD)
                {
                    taskCtr = GetView("citybtn/cityArrowBtn" + city.campid, gameObject.transform);
                    new MapRoad(taskCtr.transform, city);
                } 
                
                else if (city.is_entry == CityEntry.FUBEN)
                {
                    taskCtr = GetView("citybtn/副本入口", gameObject.transform);
                }


                if (taskCtr != null) {
                    // px_pos is in thousandths of a world unit, e.g. (5120, −2560) becomes (5.12,
                    // −2.56), with z pulled slightly forward.
                    taskCtr.transform.position = new Vector3(city.px_pos[0] / 1000f, city.px_pos[1] / 1000f, -0.1f);
                }

            } //end foreach
        } //end fun

        public void Update() {
            
        }
    } //end class MapObj
} //namespace
