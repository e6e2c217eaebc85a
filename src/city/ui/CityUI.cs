/*
 * City title panel that shows the current city's name and a camp-specific title background. It
 * wires the exchange button to Proxies.menu and the leave button to CityModel. The constructor
 * fills it once, and City calls UpdateCity again on city zone changes.
 */
using static protobufdata.Param;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using UnityEngine;
using managers;
using city.model;
using framwork.cc;
using uihandler;
using framework.utils;
using component;

namespace city.ui
{
    public class CityUI:UIItem
    {
		protobufdata.Param.City city;
		readonly Text nameTxt;
		readonly CityModel pm;
		readonly Image bg;
		private const string basePath = "UI/城市按钮";
		private const string path1 = "城市按钮_0";
		private const string path2 = "城市按钮_2";
		string currPath;
		public CityUI(Transform v,CityModel citymodel) : base(v)
        {
			pm = citymodel;
			nameTxt = GetChild<Text> ("nameTxt");
			bg = GetChild<Image> ("titleBg");
			new XButton (Find ("btn1"), C.c("交易所"), ClickExchange);
			new XButton (Find ("btn5"), C.c("出港"), ClickLeave);
			UpdateCity ();
		}
		public void UpdateCity(){
			city = managers.data.CityData.GetCityById (Proxies.player.vo.zone.cityid);
			nameTxt.text = city.name;
			var path = city.campid == 1 ? path1 : path2;
			// currPath starts null, so the first call always loads a sprite. Later calls reload it
			// only when the city's campid switches between 1 and any other value.
			if (currPath != path) {
				currPath = path;
				bg.sprite = Proxies.res.LoadSprite (basePath, path);
			}

		}
		private void ClickExchange(){
			Proxies.menu.ShowExchange ();
		}
		private void ClickLeave(){
			pm.LeavePort ();
		}
    }
}
