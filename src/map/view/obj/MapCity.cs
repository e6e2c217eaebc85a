using framework.gui;
using global::component;
using map.model;
using managers;
using map.view;
using messages;
using static protobufdata.Param;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace map.view.obj
{
	/// <summary>
	/// Wraps a city button on the root transform; a click asks Proxies.map.GoTargetCity to travel
	/// to that city.
	/// </summary>
	public class MapCity : UIItem
    {
        public City city;
        public MapCity(Transform v, City city) : base(v)
        {
            this.city = city;
            Button btn = transform.GetComponent<Button>();
            btn.onClick.AddListener(ClickCity);
        }
        private void ClickCity(){
            Proxies.map.GoTargetCity(city);
        }
    }
}
