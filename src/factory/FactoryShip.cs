/*
 * Runs the ship construction panel. Show loads a ship's compose recipe, fills four material icons
 * (slot 0 for a material ship, the rest for items) and asks the model for boatyard data, which
 * BoatyardDone fills in on reply. A pager steps through makeNumArr to choose the build quantity,
 * and UpdateMakeNum recomputes counts and the VIP-discounted price. ClickCombo checks level and
 * ownership limits and collects shortfalls and material ids. It then composes directly or opens
 * FactoryCost with Compose as its callback. pm has to be assigned before Show.
 */
using System;
using System.Collections.Generic;
using messages.down;
using protobufdata;
using UnityEngine;
using UnityEngine.UI;
using managers;
using uihandler;
using factory.ui;
using framework.gui;
using com.jallevia.events;
using messages.up;
using Boatyard = messages.down.Boatyard;
using framework.utils;
using framework;
using factory.model;

namespace factory
{
	public class FactoryShip : Panel
	{
		public const int shipMaterialCount = 2;
		/// <summary>
		/// Build quantities offered by the pager. Page n selects makeNumArr[n-1], so page 1 builds
		/// 1 ship and page 8 builds 128.
		/// </summary>
		int[] makeNumArr = new int[]{ 1, 2, 4, 8, 16, 32, 64, 128 };
	
		private TabGroup tab1;

		private TabGroup tab2;

		private ShipFace shipFace;

		private protobufdata.Param.Ship ship;
		private Text nameTxt;
		private Text roleNumTxt;
		private ScrollText historyTxt;
		private ScrollText introTxt;
		private FactoryStarGroup starGroup;

		/// <summary>
		/// Model shared with the tree view. Show and Compose call into it, so it must be set first.
		/// </summary>
		public factory.model.FactoryModel pm;

		private List<FactoryMaterialIcon> iconList;

		private FactoryRankUI rankGroup;

		PageUI page;
		Text makeNumTxt;
		Text shipNumTxt;
		Text shipMaxTxt;
		Text requireTxt;
		MoneyLabel money;

		protobufdata.Param.Compose composer;
		/// <summary>
		/// Price for the current build quantity, refreshed by UpdateMakeNum and read by ClickCombo
		/// when checking funds.
		/// </summary>
		long totalMoney;

		/// <summary>
		/// Material ship ids and item stock entries, filled by ClickCombo and sent by Compose.
		/// </summary>
		List<int> myMaterialShiplist;
		List<messages.up.IdNum> myMaterialItemList;

		public FactoryShip ():
			base ()
		{
		}
		
		public static FactoryShip Show ()
		{
			return InitPanel<FactoryShip> ("factoryship", MonoWapper.LayerDistance.Lv1);
		}


		protected override void InitFace ()
		{
			SetTitle(framwork.cc.C.c("造船"));

			tab1 = new TabGroup (gameObject.transform.Find ("tabG1"), SelecteTab1, Find ("tab1Txt"));
			
			
			tab2 = new TabGroup (gameObject.transform.Find ("tabG2"), SelecteTab2, Find ("tab2Txt"));

			string[] arr2 = new string[] { framwork.cc.C.c("舰队参数"), framwork.cc.C.c("舰船历史") };
			tab1.SetData (arr2);


			string[] arr = new string[] { framwork.cc.C.c("拥有者"), framwork.cc.C.c("造船达人") };
			tab2.SetData (arr);


			shipFace = new ShipFace (GetChild<Image> ("ship"));
		
			nameTxt = GetChild<Text> ("name");
			roleNumTxt = GetChild<Text> ("roleNumTxt");
			introTxt = new ScrollText (Find ("introTxt"));
			historyTxt = new ScrollText (Find ("historyTxt"));
			starGroup = new FactoryStarGroup (Find ("starGroup"), Find ("starTxt"));

			rankGroup = new FactoryRankUI (Find ("rankGroup"));

			int max = 4;
			iconList = new List<FactoryMaterialIcon> (max);
			Transform iconG = Find ("iconG");
			Transform faceGroup = Find ("faceGroup");
			Transform iconLvTxt = Find ("iconLvTxt");
			Transform iconTxt = Find ("iconTxt");
			
			Transform iconNameG = Find ("iconNameG");

			for (int i = 0; i < max; i++)
			{
				FactoryMaterialIcon icon;
				Transform face = iconG.GetChild (i);
				icon = new FactoryMaterialIcon (face, iconLvTxt, iconTxt.GetChild (i), iconNameG.GetChild (i), faceGroup);
				iconList.Add (icon);
				// Only the first icon receives the level text transform; later icons get null.
				iconLvTxt = null;
			}

			requireTxt = GetChild<Text> ("requireTxt");
			makeNumTxt = GetChild<Text> ("makeNumTxt");
			shipNumTxt = GetChild<Text> ("shipNumTxt");
			shipMaxTxt = GetChild<Text> ("shipMaxTxt");
			GetChild<Text> ("t0").text = framwork.cc.C.c("制造数量");
			XButton btn = new XButton (Find ("btn"), framwork.cc.C.c("合成"), ClickCombo, Find ("btnTxt"));

			money = new MoneyLabel (Find ("money"), Find("moneyTxt"));

			page = new PageUI (Find ("page"), PrevHandler, NextHandler);

			tab1.Select (0, true);
			tab2.Select (0, true);
		}

		void PrevHandler ()
		{
			// Page numbers are 1-based and UpdateMakeNum indexes makeNumArr with pagenum - 1, so
			// pagenum must stay within 1 to makeNumArr.Length.
			page.UpdatePage (page.pagenum - 1, page.pagecount, 1);
			UpdateMakeNum ();
		}
		
		void NextHandler ()
		{
			page.UpdatePage (page.pagenum + 1, page.pagecount, 1);
			UpdateMakeNum ();
		}

		public void Show (protobufdata.Param.Ship ship)
		{
			this.ship = ship;

			// Every Show resets the build quantity to page 1 out of makeNumArr.Length pages.
			this.page.UpdatePage (1, makeNumArr.Length, 1);
			
			shipFace.Show (ship.id);
			nameTxt.text = DisStyle.GetQualityName (ship.name, ship.quality);
			starGroup.Show (ship);
			introTxt.SetText (ship.intro);
			// The panel stays hidden until BoatyardDone makes it visible after the model replies.
			this.SetVisible (false, false);
			pm.Boatyard (ship.id, BoatyardDone);

			composer = managers.data.ShipData.GetShipCompose (ship.id);
			protobufdata.Param.Ship master = managers.data.ShipData.GetShipById (composer.shipsn);
		
			FactoryMaterialIcon item;

			item = iconList [0];
			// Slot 0 is reserved for the material ship and is closed when the recipe's shipsn
			// matches no ship.
			if (master != null) {
				item.ShowShip (master);
			} else {
				item.Close ();
			}
			
			
			// Slots 1 to 3 map to recipe materials 0 to 2. For example, a recipe with two
			// materials fills slots 1 and 2 and closes slot 3.
			for (int i = 1; i < iconList.Count; i++) {
				item = iconList [i];
				if (composer.material.Count > i - 1) {
					item.ShowMaterial (composer.material [i - 1]);
				} else {
					item.Close ();
				}
			}
			// Ships with ids below 4 open the lower tab group on its second tab, and BoatyardDone
			// leaves their owner count empty.
			if (ship.id < 4)
			{
				tab2.Select(1, false);
			}
			requireTxt.text = string.Format (framwork.cc.C.c("需要贸易等级:{0}"), composer.require_level);
			UpdateMakeNum ();
		}


		void BoatyardDone (Boatyard data)
		{
			this.SetVisible (true, false);
			
			string intro = string.Empty;
			// Each history entry becomes one line of the history text.
			foreach (Fsa fsaData in data.text) {
				intro += Proxies.notice.GetFsa (fsaData) + "\n";
			}
			historyTxt.SetText (intro);
			this.rankGroup.Show (data.ownerlist);
			if (this.ship.id >= 4)
			{
				roleNumTxt.text = string.Format (framwork.cc.C.c("共有{0}人拥有{1}"), data.num, DisStyle.GetQualityName (this.ship.name, this.ship.quality));
			}
			else
			{
				roleNumTxt.text = string.Empty;
			}
		}

		void UpdateMakeNum ()
		{
			if (ship == null)
			{
				return;
			}
			int makeNum = this.makeNumArr [this.page.pagenum - 1];
			this.makeNumTxt.text = makeNum.ToString ();
			// The current count is the number of owned ships whose sn equals this ship's id.
			int showNum = Proxies.ship.GetShipBySn (this.ship.id).Count;
			int maxNum = ship.compose_max;
			this.shipNumTxt.text = string.Format (framwork.cc.C.c("当前拥有:{0}艘"), showNum);
			this.shipMaxTxt.text = string.Format (framwork.cc.C.c("最多拥有{0}艘{1}"), maxNum, this.ship.name);
			foreach (var icon in iconList)
			{
				icon.ShowMakeNum (makeNum);
			}
			protobufdata.Param.Vip vipData = managers.data.VipData.GetDataByVipLevel (managers.Proxies.player.vo.vipLevel);
			// The VIP compose percentage of the unit price is rounded and subtracted, then the
			// result is multiplied by the quantity. For example, price 1000, compose 15 and
			// makeNum 4 give (1000 - 150) * 4 = 3400.
			totalMoney = (this.composer.price - Mathf.RoundToInt(vipData.compose / 100f * this.composer.price)) * makeNum;

			money.ShowMoney (totalMoney);
		
		}
	
		private void SelecteTab1 (int index)
		{
			ShowTab1 (index);
		}

		private void ShowTab1 (int idx)
		{
			if (idx == 0) {
				this.introTxt.SetActive (false);
				this.starGroup.SetActive (true);
			} else {
				this.introTxt.SetActive (true);
				this.starGroup.SetActive (false);
			}
		}

		private void SelecteTab2 (int index)
		{
			ShowTab2 (index);
		}
		
		private void ShowTab2 (int idx)
		{
			if (idx == 0) {
				this.historyTxt.SetActive (false);
				this.rankGroup.SetActive (true);
			} else {
				this.historyTxt.SetActive (true);
				this.rankGroup.SetActive (false);
			}
		}
	
		void ClickCombo ()
		{
			long a = framework.utils.XTimer.GetTimer ();
			List<FactoryCostVo> costList = new List<FactoryCostVo> ();
			FactoryCostVo temp;

			bool nextFlag = true;
			
			// Checks run in order and return at the first failure: trade level first, then owned
			// count plus build quantity against compose_max. For example, 60 owned plus 8 against
			// a max of 64 is refused.
			if(managers.Proxies.player.vo.roleLevel < composer.require_level)
			{
				uihandler.Alert.ShowNotice(framwork.cc.C.c("贸易等级不足"));
				return;
			}
			//检测合成后是否超过数量
			if(managers.Proxies.ship.GetShipBySn(ship.id).Count+this.makeNumArr[this.page.pagenum-1] > ship.compose_max)
			{
				uihandler.Alert.ShowNotice(framwork.cc.C.c("造船后数量超过上限，无法合成"));
				return;
			}

			int makeNum = this.makeNumArr [this.page.pagenum - 1];


			protobufdata.Param.Ship master = managers.data.ShipData.GetShipById (composer.shipsn);
			FactoryMaterialIcon item;
			if (master != null) {
				item = iconList [0];
				// A positive costNum on slot 0 means material ships are missing. This is reported
				// as a notice and returns without building any cost list.
				if (item.costNum > 0) {
					Alert.ShowNotice (string.Format(framwork.cc.C.c("材料船数量不足,还需要{0}艘{1}"), item.costNum, master.name));
					return;
				}
			}


			a = framework.utils.XTimer.GetTimer ();
			// A positive leftMoney is the shortfall, converted to tongbao for the cost panel. For
			// example, a total of 5000 with 3000 in hand leaves 2000.
			long leftMoney = totalMoney - managers.Proxies.player.vo.money;
			
			//检测银币
			temp = new FactoryCostVo ();
			// The money row is always the first entry of costList, whether or not funds suffice.
			temp.resid = "item_money.psd";
			costList.Add (temp);
			
			if (leftMoney > 0) {
				temp.money = managers.Proxies.player.vo.money;
				temp.tongbao = managers.data.PriceData.GetTongbaoByMoney (leftMoney);
				temp.intro = string.Format(framwork.cc.C.c("银币不足:{0}"), managers.Proxies.player.vo.money+"/"+totalMoney);
				nextFlag = false;
			} else {
				temp.isOk = true;
				temp.intro = framwork.cc.C.c("银币足够");
				temp.money = totalMoney;
			}
	
		
			//检测材料道具
			this.myMaterialItemList = new List<messages.up.IdNum> ();
			for (int i=0; i<composer.material.Count; i++) {
				protobufdata.Param.ItemCount item1 = composer.material [i];
				// Material i pairs with icon i + 1, matching the slot layout set up in Show.
				item = iconList [i + 1];
				
				temp = new FactoryCostVo ();
				costList.Add (temp);
				
				UpdateItem update = new UpdateItem ();
				update.itemsn = item1.itemsn;
				temp.data = update;
				
				temp.isOk = item.costNum <= 0;
				
				if (item.costNum > 0) {
					temp.intro = string.Format(framwork.cc.C.c("数量不足:{0}"), item.curr+"/"+item.max);
					// Missing items are priced as their tongbao price times the missing count.
					temp.tongbao = update.data.price_tongbao * item.costNum;
					temp.countStr = item.curr + "/" + item.max;
					nextFlag = false;
					if (item.item != null) {
						messages.up.IdNum t = new messages.up.IdNum ();
						myMaterialItemList.Add (t);
						t.id = item.item.stockId;
						t.num = item.item.count;
					}
				} else {
					temp.intro = framwork.cc.C.c("数量足够");
					// A sufficient item is sent with its stock id and the full max amount. A short
					// item with stock is sent with the count actually held.
					messages.up.IdNum t = new messages.up.IdNum ();
					myMaterialItemList.Add (t);
					t.id = item.item.stockId;
					t.num = item.max;
				}
			}

			a = framework.utils.XTimer.GetTimer ();
			this.myMaterialShiplist = new List<int> ();
			if (master != null) {
				item = iconList [0];
				List<ShipDetail> list = managers.Proxies.ship.GetShipBySn (master.id);
				list.Sort (SortLv);
				// After SortLv ordering, GetRangeList with 0 and makeNum * 2 selects the ships
				// used as material.
				list = global::utils.ObjectUtils.GetRangeList (list, 0, makeNum * 2);
				FactoryCostVo noOk = null;
				FactoryCostVo isOk = null;
				int noCount = 0;
				int isCount = 0;
				foreach (var vo in list) {
					this.myMaterialShiplist.Add (vo.shipid);
					// Ships below level_max share one unmet row whose tongbao is the summed
					// upgrade cost. Ships at level_max share one met row. Each row is added to
					// costList the first time it is needed.
					if (vo.level < master.level_max) {
						if (noOk == null) {
							noOk = new FactoryCostVo ();
							noOk.tongbao = 0;
							noOk.isOk = false;
							noOk.resid = master.resid;
							noOk.data = master;
							costList.Add (noOk);
						}
						
						noOk.tongbao += managers.Proxies.ship.GetShipUpPrice(managers.Proxies.player.vo.roleLevel, vo.exp, vo.level, master.level_max, managers.Proxies.player.vo.vipLevel);
						noCount++;
						nextFlag = false;
					} else {
						if (isOk == null) {
							isOk = new FactoryCostVo ();
							isOk.tongbao = 0;
							isOk.isOk = true;
							isOk.resid = master.resid;
							isOk.data = master;
							costList.Add (isOk);
						}
						isCount++;
					}
				}
				if (isOk != null) {
					isOk.intro = string.Format (framwork.cc.C.c("等级足够:{0}"), isCount + "/" + item.max);
				}
				if (noOk != null) {
					noOk.intro = string.Format (framwork.cc.C.c("等级不足:{0}"), noCount + "/" + item.max);
				}
			}

			// With no shortfall the request goes straight to the model. Otherwise FactoryCost
			// lists the costs and calls Compose when its button is pressed.
			if (nextFlag) {
				Compose ();
			} else {
				FactoryCost fCost = FactoryCost.Show ();
				fCost.composeFunc = Compose;
				fCost.Show (costList);
			}
		}

		public void Compose()
		{
			// Reads the build quantity from the current page again, so it matches whatever page is
			// shown at the time of the call.
			int makeNum = this.makeNumArr [this.page.pagenum - 1];
			
			pm.Compose(this.ship.id, makeNum,this.myMaterialShiplist, this.myMaterialItemList);
		}

		int SortLv(ShipDetail x, ShipDetail y)
		{
			int mX = 1, mY = 1;
			if (managers.Proxies.ship.IsMaster (x.shipid))
				mX = 0;
			if (managers.Proxies.ship.IsMaster (y.shipid))
				mY = 0;
			if (y.level == x.level)
			{
				if (mY == mX)
					return 0;
				return mY - mX;
			}
			return y.level - x.level;
		}
	}
}
