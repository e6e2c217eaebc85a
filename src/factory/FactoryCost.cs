/*
 * Presents a cost panel listing each shortfall in a ship compose request. Each FactoryCostVo gets
 * one row with an icon, a coloured description and a tongbao amount, and the panel shows their
 * total at the bottom. Rows are built from a template row found in InitFace and cloned on demand
 * in Show, spaced spNum apart. Surplus rows are hidden rather than destroyed, so the list only
 * grows. The compose button invokes composeFunc, which the caller assigns after opening the panel.
 */
using System;
using System.Collections.Generic;
using framework.gui;
using protobufdata;
using UnityEngine;
using UnityEngine.UI;
using managers;
using framework.utils;
using uihandler;
using com.jallevia.events;
using framework;
using factory.model;

namespace factory
{
	public class FactoryCost : Panel
	{
		private Transform content;
		private MoneyLabel money;

		private List<FactoryCostItem> itemList;

		public Action composeFunc;
	

		public FactoryCost ():base()
		{
		}
		
		public static FactoryCost Show ()
		{
			return InitPanel<FactoryCost> ("factoryshipcost", MonoWapper.LayerDistance.Lv2);
		}

		protected override void InitFace ()
		{
			SetTitle(framwork.cc.C.c("补充材料"));

			GetChild<Text> ("t0").text = framwork.cc.C.c("材料");
			GetChild<Text> ("t1").text = framwork.cc.C.c("补满需要");


			itemList = new List<FactoryCostItem> ();

			content = Find ("group/view/content");
			contentRect = content.GetComponent<RectTransform>();
			faceGroup = content.Find ("faceGroup");
			moneyG = content.Find ("moneyG");
			iconG = content.Find ("iconG");
			txtG = content.Find ("txtG");
			
			baseIcon = iconG.GetChild (0);
			baseMoney = moneyG.GetChild (0);
			baseTxtList = txtG.GetChild (0);
			// The template row itself becomes the first entry, so itemList never starts empty and
			// clones begin at index 1.
			itemList.Add(new FactoryCostItem (baseTxtList, baseIcon, baseMoney, faceGroup));
			
			money = new MoneyLabel (Find ("money"), Find("moneyTxt"));

			XButton btn = new XButton (Find ("btn"), framwork.cc.C.c("合成"), ClickCombo, Find ("btnTxt"));
	
			this.SetVisible (true, false);
		}
		

		void ClickCombo ()
		{
			// composeFunc has to be assigned before the button can be used.
			composeFunc ();
		}

		Transform faceGroup, moneyG, iconG, txtG, baseIcon, baseTxtList, baseMoney;
		RectTransform contentRect;
		/// <summary>
		/// Vertical distance between rows, also used as the content height per row.
		/// </summary>
		const int spNum = 130;
	
		public void Show (List<FactoryCostVo> costList)
		{
			int len = costList.Count;
			// Creates only rows beyond those already built. For example, with 1 existing row and 3
			// costs, clones for i = 1 and i = 2 are placed 130 and 260 below the template.
			for (int i = itemList.Count; i < len; i++)
			{
				float startY = spNum * i;
					
				var tempIcon = GameObject.Instantiate (baseIcon, iconG) as Transform;
				var tempMoney = GameObject.Instantiate (baseMoney, moneyG) as Transform;
				var tempText = GameObject.Instantiate (baseTxtList, txtG) as Transform;
				tempIcon.transform.localPosition = new Vector3 (baseIcon.transform.localPosition.x, baseIcon.transform.localPosition.y - startY, 0);
				tempMoney.transform.localPosition = new Vector3 (baseMoney.transform.localPosition.x, baseMoney.transform.localPosition.y - startY, 0);
				tempText.transform.localPosition = new Vector3 (baseTxtList.transform.localPosition.x, baseTxtList.transform.localPosition.y - startY, 0);
				itemList.Add (new FactoryCostItem (tempText, tempIcon, tempMoney, faceGroup));
			}

			// Content height follows the cost count (3 costs give 390), so scrolling stops after
			// the last used row even when surplus rows exist.
			contentRect.sizeDelta = new Vector2 (contentRect.sizeDelta.x, len * spNum);
			int totalMoney = 0;
			for (int i = 0; i < itemList.Count; i++)
			{
				var tempCost = itemList [i];
				if (costList.Count > i) {
					var costVo = costList [i];
					tempCost.Show (costVo);
					// The total sums tongbao over the shown rows only, not the hidden ones.
					totalMoney += costVo.tongbao;
				} else {
					tempCost.Close ();
				}
			}
			money.ShowTongbao (totalMoney);
		}
	}

	public class FactoryCostItem : UIItem
	{
		MoneyLabel money;
		Text introTxt;
		Icon icon;

		public FactoryCostItem (Transform baseTxtList, Transform iconT, Transform moneyT, Transform faceGroup) : base(baseTxtList)
		{
			// The money text and icon text are looked up under the row's own transform, not the
			// panel's.
			money = new MoneyLabel (moneyT, Find("moneyTxt"));
			introTxt = GetChild<Text> ("txt");
			icon = new Icon (iconT, 100, 100, Find ("iconTxt"), faceGroup);
		}

		public void Show (FactoryCostVo costVo)
		{
			SetActive (true);
			money.SetActive (true);
			icon.SetActive (true);

			// Both branches pass countStr through unchanged, null included.
			if (costVo.countStr != null) {
				icon.ShowIntro (costVo.countStr);
			} else {
				icon.ShowIntro (null);
			}
			// Green marks a satisfied cost and red marks a shortfall.
			introTxt.text = Style.SetColor (costVo.intro, costVo.isOk ? "#00FF00" : "#FF0000");
			money.ShowTongbao (costVo.tongbao);
			// data takes precedence over resid, and a row with neither skips both drawing calls.
			if (costVo.data != null) {
				icon.ShowData (costVo.data);
			}
			else if (costVo.resid != null) {
				icon.ShowRes (costVo.resid);
			}
		}

		public void Close ()
		{
			SetActive (false);
			money.SetActive (false);
			icon.SetActive (false);
		}
	}



}
