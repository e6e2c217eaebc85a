/*
 * City scene controller. InitScene resets the map position, opens the city bundle through CityAb,
 * builds CityUI on sceneCanvas and shows the background. OnActive subscribes to ZONE_CHANGE and
 * go_city, Disabled removes both subscriptions again, and OnDispose releases CityAb. A zone change
 * refreshes the UI and background only when the new zone is a city. A go_city event asks CityModel
 * to leave port.
 */
using city.model;
using city.ui;
using component;
using framework.gui;
using managers;
using messages;
using messages.down;
using service.events;
using UnityEngine;
using UnityEngine.UI;

namespace city
{
    public class City:Scene
    {
		private CityModel pm = new CityModel ();
		private CityAb ab;
		private CityUI ui;
		/// <summary>
		/// n is the background for sceneid 1 and w is the background for any other sceneid. Each is
		/// created on first need and afterwards only shown or hidden.
		/// </summary>
		private GameObject n;
		private GameObject w;
		public City():base()
		{

		}
		protected override void InitScene()
		{
			Proxies.map.SetCurrPos (0, 0);
			ab = new CityAb ();
			ui = new CityUI (GameObject.Find("sceneCanvas").transform,pm);
			UpdateBg ();
		}

		protected override void OnActive ()
		{
			Proxies.dialog.TouchSave ();
			Proxies.player.AddListener ("ZONE_CHANGE",UpdateZone,false);
			Proxies.map.AddListener ("go_city",LeavePort,false);
			UpdateZone ();
			Proxies.sound.ShowBgm ("bg");
		}
		private void UpdateBg(){
			GameObject curr,target;
			if (Proxies.player.vo.zone.sceneid == 1) {
				if (null == n) {
					n = CreateObj(Proxies.player.vo.zone.sceneid);
				}
				curr = n;
				target = w;
			} else {
				if (null == w) {
					w = CreateObj(Proxies.player.vo.zone.sceneid);
				}
				target = n;
				curr = w;
			}
			curr.SetActive (true);
			if (null != target) {
				target.SetActive (false);
			}
		}
		private GameObject CreateObj(int sceneid){
			var prefab = ab.LoadBg (sceneid);
			var bg = GameObject.Instantiate (prefab);
			bg.transform.localPosition = new Vector3 (0,0,8);
			return bg;
		}
		private void LeavePort(){
			pm.LeavePort ();
		}
		private void UpdateZone(){
			if (Proxies.player.vo.zone.type == managers.constant.ZoneType.ZONE_TYPE_CITY) {
				Panel.CloseLv (MonoWapper.LayerDistance.Lv1);
				ui.UpdateCity ();
				UpdateBg ();
			}
		}
		protected override void Disabled (){
			Proxies.map.RemoveListener ("go_city", LeavePort);
			Proxies.player.RemoveListener ("ZONE_CHANGE", UpdateZone);

		}
		protected override void OnDispose ()
		{ 
			ab.Destroy ();
		}

    }
}
