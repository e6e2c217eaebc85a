/*
 * Runs the world minimap panel. It builds a clickable item and an activity marker for each CITY
 * entry, plus one road item, and moves a ship marker as the map position and zone change. A city
 * click opens MinimapCityIntro for that city. A road click sends the player to the ROAD entry of
 * their current scene. ShowAct marks the two cities tied to the first open type-3 activity with
 * their goods icons.
 */
namespace minimap
{
	using System.Collections.Generic;
	using Button=UnityEngine.UI.Button;
	using Text=UnityEngine.UI.Text;
	using Transform=UnityEngine.Transform;
	using RectTransform=UnityEngine.RectTransform;
	using Vector3=UnityEngine.Vector3;
	using Vector2=UnityEngine.Vector2;
	using Color=UnityEngine.Color;
	using UnityAction=UnityEngine.Events.UnityAction;
	using UnityEvent=UnityEngine.Events.UnityEvent;
	using Param=protobufdata.Param;

	using of=messages.CMD;
	using protobufdata;
	using com.jallevia.events;
	using uihandler;
	using messages;
	using framework.utils;
	using managers;
	using managers.constant;
	using framwork.cc;
	using framework.gui;
	using framework.service;
	using LayerDistance=framework.gui.MonoWapper.LayerDistance;
	using CMD=messages.CMD;
	using managers.data;

	/// <summary>
	/// Toggles three nodes as one marker. The second node carries a 45x45 goods icon, and the
	/// marker starts hidden.
	/// </summary>
	public class MapActItem{
		public int id;
		public Transform transform1;
		public Transform transform2;
		public Transform transform3;
		Icon icon;
		public MapActItem(int id,Transform transform1,Transform transform2,Transform transform3,Transform faceGroup){
			this.id=id;
			this.transform1=transform1;
			this.transform2=transform2;
			this.transform3=transform3;
			this.icon=new Icon(transform2,45,45,null,faceGroup);
			this.SetActive(false);
		}


		public void SetActive(bool bl){
			transform1.gameObject.SetActive(bl);
			transform2.gameObject.SetActive(bl);
			transform3.gameObject.SetActive(bl);
		}

		public void Show(int goodsid){
			this.SetActive(true);
			Param.Goods goods=GoodsData.GetGoodsById(goodsid);
			this.icon.ShowData(goods);
		}
	}

	public class MapBaseItem : UIItem {

		protected Param.City city;
		/// <summary>
		/// The node must carry a Button, whose click is routed to the virtual ClickCity.
		/// MapRoadItem passes a null city.
		/// </summary>
		public MapBaseItem(Transform v ,Param.City city) : base(v)
		{
			this.city=city;
			transform.GetComponent<Button>().onClick.AddListener(ClickCity);
		}

		protected virtual void ClickCity(){
		}

	}

	public class MapCityItem : MapBaseItem
	{
		public MapCityItem (Transform v ,Transform txt,Param.City city):base(v,city){
			txt.GetComponent<Text>().text=city.name;
			txt.name=v.name+"Txt";

		}

		protected override void ClickCity ()
		{
			MinimapCityIntro.Init().Show(this.city);
		}
	}

	public class MapRoadItem : MapBaseItem
	{
		public MapRoadItem (Transform v):base(v,null){
		}

		protected override void ClickCity ()
		{
			// Picks the first ROAD entry whose campid equals the current zone's sceneid. If none
			// matches, the click does nothing.
			foreach(Param.City city in CityData.cityList){
				if(city.is_entry==CityEntry.ROAD&&city.campid==Proxies.player.vo.zone.sceneid){
					Proxies.map.GoTargetCity(city);break;
				}
			}
		}
	}

	public class MiniMap : Panel {

		/// <summary>
		/// Divisor that converts map grid coordinates into marker positions in SetShipPos.
		/// </summary>
		public const float GRID_SCALE=7.5f;
		Transform ship;
		private RectTransform shipRect;
		private List<MapActItem> actItemList;
		
		public MiniMap(){
		}

		public static void Show(){
			InitPanel<MiniMap>("minimap",LayerDistance.Lv1);
		}
		
		protected override void InitFace ()
		{
			Button closeBtn=GetChild<Button>("closeBtn");
			closeBtn.onClick.AddListener(ClickClose);
			ship=Find("ship/ship");
			shipRect=ship.GetComponent<RectTransform>();

			var txts=Find("txts");
			var items=Find("items");
			var actG=Find("act");
			// Capacity covers every city, but only CITY entries are added.
			actItemList=new List<MapActItem>(CityData.cityList.Count);
			var faceGroup=actG.Find("faceGroup");
			for(int i=0;i<CityData.cityList.Count;i++){
				Param.City c=CityData.cityList[i];
				if(c.is_entry==CityEntry.CITY){
					// Node names are built from the city id; for example, id 12 gives "city12",
					// "city12Txt", "Image12", "Icon12" and "up12".
					var city=items.Find("city"+c.id);
					var txt=txts.Find("city"+c.id+"Txt");
					var item=new MapCityItem(city,txt,c);

					var im1=actG.Find("Image"+c.id);
					var im2=actG.Find("Icon"+c.id);
					var up=actG.Find("up"+c.id);
					var actItem=new MapActItem(c.id,im1,im2,up,faceGroup);
					this.actItemList.Add(actItem);
				}
			}
			// Not stored anywhere; its button listener keeps it reachable.
			var road=new MapRoadItem(Find("items/road"));

			//ouyu
			this.GetChild<Text>("beiou").text=C.c("北 欧");
			this.GetChild<Text>("xiou").text=C.c("西 欧");
			this.GetChild<Text>("tips").text=C.c("点击城市自动前往");
			this.GetChild<Text>("ouya").text=C.c("欧 亚 大 陆");
			this.GetChild<Text>("gonghai").text=C.c("公海入口");
			this.GetChild<Text>("dizhong").text=C.c("地 中 海");
			this.GetChild<Text>("beifei").text=C.c("北 非");
			this.SetVisible(true,false);
		}

		protected override void OnLive(){
			Proxies.map.AddListener("pos_change",PosChanged,false);
			Proxies.player.AddListener("ZONE_CHANGE",ZoneChanged,false);
			// Places the ship once as the panel goes live, without waiting for an event.
			this.ZoneChanged();
			this.ShowAct();
		}

		protected override void OnDead(){
			Proxies.map.RemoveListener("pos_change",PosChanged);
			Proxies.player.RemoveListener("ZONE_CHANGE",ZoneChanged);
		}

		private void ShowAct(){
			List<Param.Activity> list=Proxies.act.GetActToday();
			for(int i=0;i<list.Count;i++){
				Param.Activity act=list[i];
				// Only the first activity of type 3 that is open is used, because of the break. If
				// there is none, every marker keeps its hidden initial state.
				if(act.type==3&&Proxies.act.IsOpen(act)){
					messages.down.ActInfo info=Proxies.act.GetInfo(act.id);
					Param.City city1=CityData.GetCityById(CityData.GetCityByGoods(info.goodsid1));
					Param.City city2=CityData.GetCityById(CityData.GetCityByGoods(info.goodsid2));
					for(int j=0;j<this.actItemList.Count;j++){
						MapActItem actItem=this.actItemList[j];
						// City1 is checked first, so if both goods map to the same city, goodsid1
						// is shown.
						if(actItem.id==city1.id){
							actItem.Show(info.goodsid1);
						}else if(actItem.id==city2.id){
							actItem.Show(info.goodsid2);
						}else{
							actItem.SetActive(false);
						}
					}
					break;
				}
			}
		}

		private void ZoneChanged(){
			// Inside a city the ship sits at the city's configured position; elsewhere it follows
			// the map's lx and ly.
			if(Proxies.player.vo.zone.type==ZoneType.ZONE_TYPE_CITY){
				Param.City city=CityData.GetCityById(Proxies.player.vo.zone.cityid);
				this.SetShipPos(city.pos[0],city.pos[1]);
			}else{
				this.PosChanged();
			}
		}

		private void PosChanged(){
			this.SetShipPos(Proxies.map.lx,Proxies.map.ly);
		}

		private void SetShipPos(int lx,int ly){
			// A position of (0,0) leaves the marker where it is.
			if(lx==ly&&ly==0)return;
			// x = lx*0.32/7.5*100, so lx 75 gives 320. y is negated, so a larger ly moves the
			// marker down.
			float x=lx*0.32f/GRID_SCALE*100f;
			float y=-ly*0.32f/GRID_SCALE*100f;
			shipRect.anchoredPosition=new Vector2(x,y);
		}
	}
}
