/***************************************
		类名：HireAutoRefresh

		描述：自动刷新页面

		创建日期：2015-6-8 14:50:22

***************************************/
using UnityEngine;
using framework.gui;
using framwork.cc;
using managers.data;
using uihandler;
using captain.model;
using UnityEngine.UI;
using framework.utils;
using managers;
using System.Collections.Generic;

namespace captain
{
	/// <summary>
	/// Panel for setting up automatic recruitment refreshes. The player picks a target quality with
	/// toggles and a refresh count with a pager, and the request passes to the shared HireModel
	/// after a coin check.
	/// </summary>
	public class HireAutoRefresh:Panel
	{
		private HireModel pm;
		private PageUI page;
		private Text numTxt;
		private List<Toggle> tgList;
		/// <summary>
		/// Toggle i stands for quality qualityList[i]. The pager picks an entry of numList.
		/// </summary>
		private int[] qualityList=new int[]{3,4,5};
		int[] numList=new int[]{30,50,100,500,1000,2000,5000,10000};
		public HireAutoRefresh ()
		{ 
		}

		public static void Show(HireModel pm)
		{
			HireAutoRefresh p=InitPanel<HireAutoRefresh>("hireAutoRefresh",MonoWapper.LayerDistance.Lv2);
			p.pm=pm;
			p.Show();
		}

		protected override void InitFace ()
		{
			SetTitle(C.c("自动刷新"));
			tgList=new List<Toggle>(qualityList.Length);
			Transform group=this.Find("group");
			for (int i = 0; i < qualityList.Length; i++) {
				int quality=qualityList[i];
				Transform t=group.GetChild(i);
				tgList.Add(t.GetComponent<Toggle>());
				t.GetComponentInChildren<Text>().text=DisStyle.GetQualityName(string.Format(C.c("刷出{0}船长为止"),managers.constant.QualityType.GetQualityStr(quality)),quality);
			}
			GetChild<Text>("t0").text=C.c("自动刷新次数");
			new XButton(Find("btn"),C.c("自动刷新"),ClickRefresh,Find("btnTxt"));
			string tips="";
			tips+=string.Format(C.c("每次刷新消耗{0}金币"),VariableData.PubNumCost());
			tips+="\n";
			tips+=C.c("刷出目标船长后自动停止");
			tips+="\n";
			tips+=string.Format(C.c("单次输入{0}次必出{1}船长"),Style.SetColor("10000","#00FF00"),DisStyle.GetQualityStr(5));
			GetChild<Text>("tipsTxt").text=tips;
			numTxt= GetChild<Text>("numTxt");
			// Page numbers run from 1 to numList.Length and map to numList[page - 1], so page 3
			// means 100 refreshes.
			page=new PageUI(Find("page"),fastFunc:PageHandler);
			page.UpdatePage(1,numList.Length,1);
			PageHandler();
			SetVisible();
		}

		private void PageHandler()
		{
			numTxt.text=numList[page.pagenum-1].ToString();
		}
		private void Show()
		{
			// Shows the same free-refresh total that Hire uses.
			GetChild<Text>("freeTxt").text=string.Format(C.c("今日免费次数:{0}"),pm.pubnum+pm.freeAddpubnum);
		}

		private void ClickRefresh()
		{
			int num=numList[page.pagenum-1];
			int quality=0;
			// The first toggle that is on wins. If none is on, quality stays 0.
			for (int i = 0; i < tgList.Count; i++) {
				Toggle tg=tgList[i];
				if(tg.isOn)
				{
					quality=qualityList[i];
					break;
				}
			}
			// Only the refreshes beyond the free ones are charged. For example, a cost of 10 with
			// num 30 and 5 free gives 250.
			int costNum=VariableData.PubNumCost()*(num-pm.pubnum-pm.freeAddpubnum);
			if(managers.Proxies.player.Tongbao<costNum)
			{
				Alert.ShowNotice(C.c("金币不足"));
				return;
			}
			pm.AutoRefreshPub(quality,num);
		}
	}
}
