/***************************************
		类名：Hire

		描述：招募场景

		创建日期：2015-4-28 9:31:07

***************************************/
using UnityEngine;
using System.Collections.Generic;
using captain.ui;
using captain.model;
using uihandler;
using messages.down;
using static protobufdata.Param;
using Fsa = messages.down.Fsa;
using framwork.cc;
using utils;
using framework.utils;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using framework.gui;

namespace captain
{
	/// <summary>
	/// Recruitment panel. The model pushes the offered captains into either one large card or a row
	/// of small slots, along with the free-refresh count or coin cost and a scrolling history.
	/// </summary>
	public class Hire:Panel
	{
		private List<HireItem> itemList;
		/// <summary>
		/// Created with the panel. Its callbacks are wired in InitFace, before OnLive asks it for
		/// data.
		/// </summary>
		private HireModel pm=new HireModel();
		private HireBigItem bigItem;
		private Text numTxt;
		private Text freeTxt;
		private MoneyLabel money;
		/// <summary>
		/// True when any offered captain has quality 4 or more. It switches the layout and makes
		/// Refresh ask for confirmation.
		/// </summary>
		private bool showBig;
		private ScrollText historyTxt;
		private Transform iconGroupList;
		private Transform faceGroupLite;
		private Transform btnGroupLite;
		private Transform moneyGroupLite;
		private Transform bgGroupLite;
		private Transform txtGroupLite;
		public Hire ()
		{
		}

		public static void Show()
		{
			InitPanel<Hire>("hire",MonoWapper.LayerDistance.Lv1);
		}

		protected override void InitFace ()
		{
			SetTitle(C.c("招募"));
			pm.watchDone=WatchDone;
			pm.refreshPubList=RefreshHeros;
			iconGroupList=Find("iconGroupLite");
			faceGroupLite=Find("faceGroupLite");
			btnGroupLite=Find("btnGroupLite");
			moneyGroupLite=Find("moneyGroupLite");
			bgGroupLite=Find("bgGroupLite");
			txtGroupLite=Find("txtGroupLite");
			// The slot count comes from the background group. The icon, button, money and text
			// groups must have at least that many children.
			int ic=bgGroupLite.childCount;
			itemList=new List<HireItem>(ic);
			for (int i = 0; i < ic; i++) {
				HireItem item=new HireItem(iconGroupList.GetChild(i),faceGroupLite,btnGroupLite.GetChild(i),moneyGroupLite.GetChild(i),txtGroupLite.GetChild(i),bgGroupLite.GetChild(i),HireCaptain);
				itemList.Add(item);
			}
			money=new MoneyLabel(Find("money"),Find("moneyTxt"));
			bigItem=new HireBigItem(Find("heroBig"),HireCaptain);
			numTxt=GetChild<Text>("numTxt");
			freeTxt=GetChild<Text>("freeTxt");
			new XButton(Find("btn"),C.c("刷新一次"),Refresh,Find("btnTxt"));
			new XButton(Find("btnAuto"),C.c("自动刷新"),AutoRefresh,Find("btnAutoTxt"));
			historyTxt=new ScrollText(Find("historyTxt"));
		}

		protected override void OnLive()
		{
			pm.PubWatch();
		}

		private void WatchDone(PubWatch data)
		{
			// Each history entry is followed by a blank line.
			string str=string.Empty;
			foreach (Fsa fsa in data.text) {
				str+=managers.Proxies.notice.GetFsa(fsa)+"\n\n";
			}
			historyTxt.SetText(str);
			SetVisible();
		}

		private void RefreshHeros(List<int> pubList)
		{
			showBig=false;
			int ic=pubList.Count;
			List<Commando> comList=new List<Commando>(ic);
			Commando t=null;
			for (int i = 0; i < ic; i++) {
				int id= pubList[i];
				Commando com= managers.data.CaptainData.GetCommando(id);
				comList.Add(com);
				// Every qualifying captain is sent to the single large card, so when several
				// qualify, the last one in the list is the one shown.
				if(com.quality>=4)
				{
					showBig=true;
					bigItem.Show(com);
				}
				//找出最高品质
				if(t==null||com.quality>t.quality)
				{
					t=com;
				}
			}
			// The quality animation plays only for the best captain, and only when its quality
			// exceeds 2. Qualities 1, 3 and 2 play it for quality 3.
			if(t!=null&&t.quality>2)
			{
				managers.Proxies.ani.ShowCaptainQualityAni(t.quality,t.capacity);
			}
			// The large card and the small-slot groups are shown mutually exclusively.
			bigItem.SetActive(showBig);
			iconGroupList.gameObject.SetActive(!showBig);
			faceGroupLite.gameObject.SetActive(!showBig);
			btnGroupLite.gameObject.SetActive(!showBig);
			moneyGroupLite.gameObject.SetActive(!showBig);
			bgGroupLite.gameObject.SetActive(!showBig);
			txtGroupLite.gameObject.SetActive(!showBig);
			// Small slots are rebound only in the small layout. Slots past the offer count are
			// closed.
			if(!showBig)
			{
				int id=itemList.Count;
				for (int i = 0; i < id; i++) {
					HireItem item=itemList[i];
					if(ic>i)
					{
						item.Show(comList[i]);
					}else
					{
						item.Close();
					}
				}
			}
			// Free refreshes are the base count plus the added count; for example, 1 plus 2 shows
			// 3. At zero, the coin cost is shown instead.
			if(pm.pubnum+pm.freeAddpubnum>0)
			{
				freeTxt.text=string.Format(C.c("今日免费次数:{0}"),pm.pubnum+pm.freeAddpubnum);
				freeTxt.gameObject.SetActive(true);
				money.SetActive(false);
			}else
			{
				freeTxt.gameObject.SetActive(false);
				money.SetActive(true);
				money.ShowTongbao(pm.pubnumTongbao);
			}
			numTxt.text=string.Format(C.c("已有船长:{0}/{1}"),managers.Proxies.captain.captainlist.Count,pm.captainMax);
		}

		private void HireCaptain(int pubid)
		{
			pm.Hire(pubid);
		}

		private void AutoRefresh()
		{
			HireAutoRefresh.Show(pm);
		}

		private void Refresh()
		{
			// While a high-quality captain is on offer, the refresh needs confirmation first.
			if(showBig)
			{
				Alert.Show(C.c("有高品质船长,是否刷新"),pm.RefreshPub,null,null,C.c("仍然刷新"));
			}else
			{
				pm.RefreshPub();
			}
		}
	}
}
