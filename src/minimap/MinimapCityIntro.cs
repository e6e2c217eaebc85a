/*
 * Shows a city's details: its intro, its travel time, a sail button, and an instant-arrival button
 * with its free count or cost. Show hides the panel and requests the city's goods through
 * Proxies.goods.EpCity. Result then reveals the panel, fills the goods slots and starts a
 * one-second countdown to the next price change. When the countdown reaches zero, Show runs again
 * and fetches fresh prices.
 */
namespace minimap
{
	using System;
	using System.Collections.Generic;
	using Button=UnityEngine.UI.Button;
	using Text=UnityEngine.UI.Text;
	using Image=UnityEngine.UI.Image;
	using Transform=UnityEngine.Transform;
	using RectTransform=UnityEngine.RectTransform;
	using Vector3=UnityEngine.Vector3;
	using Vector2=UnityEngine.Vector2;
	using Color=UnityEngine.Color;
	using UnityAction=UnityEngine.Events.UnityAction;
	using UnityEvent=UnityEngine.Events.UnityEvent;
	using Param=protobufdata.Param;

	using Object=UnityEngine.Object;
	using framwork.cc;
	using uihandler;
	using messages.down;
	using managers;
	using messages.up;
	using EpCity = messages.down.EpCity;
	using service.events;
	using Errors=framework.service.Errors;
	using CMD=messages.CMD;
	using UnityEngine;
	using managers.data;
	using framework.service;
	using framework.gui;
	using framework.utils;
	using o=messages.down.BuyInfo;


	public class MinimapCityIntro : Panel
	{
		private List<MinimapCityIntroGoodsItem> itemList;
		Text cityIntroTxt;
		Text cityTimeTxt;
		Text goodsTimeTxt;
		private XTimer timer;
		/// <summary>
		/// Seconds remaining, as received in the latest Result.
		/// </summary>
		private int lefttime;
		private Param.City currCity;
		private MoneyLabel feiMoney;
		private Text txt2;
		public MinimapCityIntro():base(){

		}

		public static MinimapCityIntro Init(){
			return InitPanel<MinimapCityIntro>("minimapCityIntro",LayerDistance.Lv2);
		}

		protected override void InitFace ()
		{
			this.cityIntroTxt=GetChild<Text>("cityIntroTxt");
			this.cityTimeTxt=GetChild<Text>("cityTimeTxt");
			this.goodsTimeTxt=GetChild<Text>("goodsTimeTxt");

			var icons=Find("iconG");
			var faceGroup=Find("faceGroup");
			var moneys=Find("moneyG");
			var moneyTxts=Find("moneyTxtG");
			var txts=Find("txtG");

			int count=icons.childCount;
			this.itemList=new List<MinimapCityIntroGoodsItem>(count);
			for(int i=0;i<count;i++){
				MinimapCityIntroGoodsItem item=new MinimapCityIntroGoodsItem(icons.GetChild(i),faceGroup,moneys.GetChild(i),moneyTxts.GetChild(i),txts.GetChild(i));
				this.itemList.Add(item);
			}
			this.feiMoney=new MoneyLabel(Find("money"),Find("moneyTxt"));
			new XButton(Find("btn1"),C.c("航行前往"),this.GoCity,Find("btn1Txt"));
			new XButton(Find("btn2"),C.c("立即到达"),this.FeiCity,Find("btn2Txt"));
			this.txt2=GetChild<Text>("txt2");
			this.SetVisible(true,false);
			// Ticks every 1000 ms through a MonoEventObject added to the panel's own object, and
			// calls OnTimer on each tick.
			this.timer=new XTimer(this.gameObject.AddComponent<MonoEventObject>(),1000,this.OnTimer,false);
		}
		
		private void FeiCity(){
			Proxies.map.FeiCity(this.currCity);
		}
		
		private void GoCity(){
			Proxies.map.GoTargetCity(this.currCity);
			// Also closes the Lv1 layer, the layer MiniMap opens on, once sailing starts.
			Panel.CloseLv(LayerDistance.Lv1);
		}

		private void OnTimer(){
			// Remaining time is lefttime minus elapsed whole seconds; for example, lefttime 90 and
			// runningTime 30500 give 60.
			int time=this.lefttime-this.timer.runningTime/1000;
			if(time<=0){
				time=0;
				this.timer.Stop();
				// At zero the timer stops and Show re-requests the city, which hides the panel
				// until new data arrives.
				this.Show(this.currCity);
			}
			goodsTimeTxt.text=String.Format(C.c("{0}秒后,交易价格将变动"),TimeFormatter.mmss(time));
		}

		public void Show(Param.City city){
			this.SetTitle(city.name);
			// Kept hidden until Result arrives with the goods list.
			this.SetVisible(false,false);
			this.currCity=city;
			Proxies.goods.EpCity(city.id,Result);
			this.cityIntroTxt.text=city.intro;
			this.cityTimeTxt.text=String.Format(C.c("预计到达时间:{0}秒"),TimeFormatter.mmss(Proxies.map.GetCityDistanceTime(city,Proxies.ship.GetSpeed())));
			// With free arrivals left, the free count shows, the cost label hides, and the cost
			// passed is 0. Otherwise arrivenowTongbao is shown as the cost.
			this.feiMoney.SetActive(Proxies.player.vo.freeArrivenum==0);
			this.txt2.gameObject.SetActive(Proxies.player.vo.freeArrivenum>0);
			if(Proxies.player.vo.freeArrivenum>0){
				this.txt2.text=String.Format(C.c("今日免费次数:{0}"),Proxies.player.vo.freeArrivenum);
			}
			int tongbao;
			if(Proxies.player.vo.freeArrivenum>0){
				tongbao=0;
			}else{
				tongbao=Proxies.player.vo.arrivenowTongbao;
			}
			this.feiMoney.ShowTongbao(tongbao);

		}

		private void Result(EpCity data){
			this.SetVisible(true,false);
			this.lefttime=data.lefttime;
			// Calls OnTimer right after starting, so the countdown text is correct before the
			// first tick.
			this.timer.Start();
			OnTimer();
			for(int i=0;i<itemList.Count;i++){
				var item=itemList[i];
				// Slots without a matching buyList entry are hidden, and entries beyond the slot
				// count are ignored.
				if(data.buyList.Count>i){
					var ep=data.buyList[i];
					item.Show(ep);
				}else{
					item.Close();
				}
			}
		}

		protected override void OnDead ()
		{
			this.timer.Stop();
		}

	}

	/// <summary>
	/// One goods slot: an icon whose Image serves as its background frame, a name text and a price
	/// label.
	/// </summary>
	public class MinimapCityIntroGoodsItem : UIItem{
		Icon icon;
		MoneyLabel money;
		Text nameTxt;
		readonly Image iconBg;
		private Transform faceGroup;
		private Transform transform1;
		private Transform transform2;
		private Transform transform3;
		public MinimapCityIntroGoodsItem(Transform iconT,Transform faceGroup,Transform moneyT,Transform moneyTxt,Transform txt):base(iconT){
			this.icon=new Icon(iconT,150,150,null,faceGroup);
			this.iconBg=iconT.GetComponent<Image>();
			this.money=new MoneyLabel(moneyT,moneyTxt);
			this.nameTxt=txt.GetComponent<Text>();
			this.nameTxt.text=string.Empty;
		}

		public void Show(BuyInfo buyInfo){
			this.SetActive(true);
			var isOpen=buyInfo.isOpen;
			var goods=GoodsData.GetGoodsById(buyInfo.goodsid);
			if(isOpen){
				this.icon.ShowData(goods);
				this.nameTxt.text=DisStyle.GetQualityName(goods.name,goods.quality);
				this.money.ShowVaule(buyInfo.price,buyInfo.currency);
			}else{
				// A locked good shows no icon, uses a fixed quality frame sprite and shows the
				// locked text in the goods' quality style. Its price is still displayed.
				this.icon.ShowNone();
				this.iconBg.sprite=Proxies.res.LoadSprite("UI/图标品质框","图标品质框_8");
				this.nameTxt.text=DisStyle.GetQualityName(C.c("未解锁"),goods.quality);
				this.money.ShowVaule(buyInfo.price,buyInfo.currency);
			}
		}

		public void Close(){
			this.SetActive(false);
		}

		public override void SetActive (bool bl)
		{
			// The base call toggles the root node; the icon, name and money parts are toggled here
			// as well.
			base.SetActive (bl);
			this.icon.SetActive(bl);
			this.nameTxt.gameObject.SetActive(bl);
			this.money.SetActive(bl);
		}

	}
}
