/*
 * Wraps a road arrow whose child "btn" button asks Proxies.map.GoTargetCity to travel to that
 * city.
 */
using framework.gui;
using global::component;
using map.model;
using managers;
using messages;
using static protobufdata.Param;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace map.view.obj
{
    public class MapRoad : UIItem
    {
        public City city;
        public MapRoad(Transform v, City city) : base(v) {
            this.city = city;
            Button btn = GetChild<Button>("btn");
            btn.onClick.AddListener(ClickCity);
        }

        private void ClickCity() {
            Proxies.map.GoTargetCity(city);
        }
    } //end class
}
