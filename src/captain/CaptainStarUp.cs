/***************************************
		类名：CaptainStarUp

		描述：船长升星

		创建日期：2015-5-12 9:08:41

***************************************/
using UnityEngine;
using System.Collections.Generic;
using captain.ui;
using framework.gui;
using framework.utils;
using static protobufdata.Param;
using messages.down;
using uihandler;
using messages.up;
using IdNum = messages.up.IdNum;
using UpStar = messages.up.UpStar;
using captain.model;
using framwork.cc;
using managers;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;

namespace captain
{
	/// <summary>
	/// Panel that raises the current captain's quality by one step. It shows the upgrade's material
	/// slots and fee and keeps the slot counts live while the panel is alive.
	/// </summary>
	public class CaptainStarUp:Panel
	{
		private CaptainModel pm;
		private MoneyLabel money;
		private List<CaptainUpStarItem> itemList;
		/// <summary>
		/// Upgrade data for the captain's current quality. It stays null until Show runs, and
		/// RefreshItems returns early until then.
		/// </summary>
		private Upstar star;
		public CaptainStarUp ()
		{
		}

		public static void Show(CaptainModel pm)
		{
			CaptainStarUp p=InitPanel<CaptainStarUp>("captainqualityup",MonoWapper.LayerDistance.Lv2);
			p.pm=pm;
			p.Show();
		}

		protected override void InitFace ()
		{
			SetTitle(C.c("品质提升"));
			new XButton(Find("btn"),C.c("提升"),ClickUp,Find("btnTxt"));
			money=new MoneyLabel(Find("money"),Find("moneyTxt"));
			GetChild<Text>("tipsTxt").text=C.c("升星后船长等级变为1级");
			// Exactly three slots. Slot i uses child i of each group, so each group needs at least
			// three children.
			int ic=3;
			itemList=new List<CaptainUpStarItem>(ic);
			Transform iconG=Find("icons");
			Transform numTxtG=Find("numTxtG");
			Transform faceG=Find("faceGroup");
			Transform btnG=Find("btnG");
			Transform btnTxtG=Find("btnTxtG");
			for (int i = 0; i < ic; i++) {
				CaptainUpStarItem item=new CaptainUpStarItem(iconG.GetChild(i),numTxtG.GetChild(i),btnG.GetChild(i),btnTxtG.GetChild(i),faceG);
				itemList.Add(item);
			}
		}

		/// <summary>
		/// The listener is added here and removed in OnDead, so inventory changes refresh the slots
		/// only while the panel is alive.
		/// </summary>
		protected override void OnLive ()
		{
			Proxies.item.AddEventListener("仓库道具改变",ItemChanged);
			RefreshItems();
		}

		protected override void OnDead ()
		{
			Proxies.item.RemoveEventListener("仓库道具改变",ItemChanged);
		}

		private void ItemChanged(com.jallevia.events.Event e)
		{
			// The refresh is deferred through CallLater rather than run inside the event dispatch.
			framework.Core.CallLater(RefreshItems);
		}
		private void Show()
		{
			// Target quality is one above the current one. For example, quality 2 gives 3, and the
			// text says each level-up activates 3 attributes.
			int tmpQuality=pm.currCaptain.quality+1;
			GetChild<Text>("t0").text=string.Format(C.c("提升{0}品质至{1}"),ProtobufUtils.GetName(pm.currCaptain),DisStyle.GetQualityStr(tmpQuality));
			GetChild<Text>("t1").text=string.Format(C.c("{0}船长每次升级随机激发{1}项属性"),DisStyle.GetQualityStr(tmpQuality),tmpQuality);
			SetVisible();
			// Upgrade costs are looked up by the current quality, not the target.
			star=managers.data.CaptainData.GetUpStar(pm.currCaptain.quality);
			money.ShowMoney(star.price);
			RefreshItems();
		}

		private void RefreshItems()
		{
			if(star==null)return;
			for (int i = 0; i < itemList.Count; i++) {
				CaptainUpStarItem item=itemList[i];
				// Slots beyond the number of materials are hidden.
				if(star.material.Count>i)
					{
					item.Show(star.material[i]);
					item.SetActive(true);
				}else
				{
					item.SetActive(false);
				}
			}
		}

		private void ClickUp()
		{
			UpStar upData=new UpStar();
			upData.captainid=pm.currCaptain.captainid;
			int ic=Mathf.Min(itemList.Count,star.material.Count);
			// Only the slots the upgrade needs are checked and sent; hidden slots are skipped.
			for (int i = 0; i < ic; i++) {
				CaptainUpStarItem item=itemList[i];
				// One short slot aborts the whole request; nothing is sent.
				if(item.lackCount>0)
				{
					Alert.Show(C.c("道具数量不足"));
					return;
				}
				IdNum id=new IdNum();
				id.id=item.myItem.stockId;
				// The quantity sent is the required count from baseItem, drawn from the player's
				// matching stock in myItem.
				id.num=item.baseItem.count;
				upData.stocklist.Add(id);
			}
			pm.UpStar(upData);
		}
	}
}
