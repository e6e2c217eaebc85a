using System;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace captain.ui
{
	/// <summary>
	/// Recruit list row built from separate transforms for icon, button, cost, text block and
	/// background. Show fills the texts from a commando and turns all the pieces on, while Close
	/// turns them off and releases the icon resource. The commando id from the last Show is what
	/// the hire button sends to hireFunc.
	/// </summary>
	public class HireItem : UIItem
	{
		Icon icon;
		MoneyLabel money;
		Action<int> hireFunc;
		int pubid;
		Text qualityTxt;
		Text nameTxt;
		Text skillTxt;
		Text upTxt;
		Transform bg;
		XButton btn;
		/// <summary>
		/// txtList is the base transform, and the moneyTxt and btnTxt children are found under it.
		/// </summary>
		public HireItem(Transform iconT, Transform faceGroup, Transform btnT, Transform moneyT, Transform txtList, Transform bg, Action<int> hireCaptain) : base(txtList)
		{
			hireFunc = hireCaptain;
			this.bg = bg;
			money = new MoneyLabel(moneyT, Find("moneyTxt"));
			icon = new Icon(iconT,150,150, null, faceGroup);
			framework.utils.UIUtils.GetChild<Text>(txtList, "t0").text = framwork.cc.C.c("品质评星");
			framework.utils.UIUtils.GetChild<Text>(txtList, "t1").text = framwork.cc.C.c("技能位置");
			framework.utils.UIUtils.GetChild<Text>(txtList, "t2").text = framwork.cc.C.c("每次升级随即激发");
			btn = new XButton(btnT, framwork.cc.C.c("招募"), ClickHire, Find("btnTxt"));
			upTxt = framework.utils.UIUtils.GetChild<Text>(txtList, "upTxt");
			skillTxt = framework.utils.UIUtils.GetChild<Text>(txtList, "skillTxt");
			nameTxt = framework.utils.UIUtils.GetChild<Text>(txtList, "nameTxt");
			qualityTxt = framework.utils.UIUtils.GetChild<Text>(txtList, "qualityTxt");
		}

		internal void Show(protobufdata.Param.Commando hero)
		{
			SetActive(true);
			pubid = hero.id;
			// Unlike the large card, the name here is coloured by quality.
			nameTxt.text = DisStyle.GetQualityName(hero.name, hero.quality);
			string cc= string.Empty;
			// Builds one star per quality point, e.g. quality 5 gives five.
			for(int i=0;i< hero.quality; i++)
			{
				cc += "★";
			}
			qualityTxt.text = DisStyle.GetQualityName(cc, hero.quality);
			skillTxt.text = string.Format(framwork.cc.C.c("{0}个"), hero.quality);
			upTxt.text = string.Format(framwork.cc.C.c("{0}项属性"), hero.quality);
			money.ShowVaule(hero.cost, hero.currency);
			// Each separate piece is switched on here because SetActive on the row covers only the
			// text block.
			icon.ShowData(hero);
			icon.SetActive(true);
			money.SetActive(true);
			bg.gameObject.SetActive(true);
			btn.SetActive(true);
		}

		public void Close()
		{
			SetActive(false);
			icon.SetActive(false);
			money.SetActive(false);
			bg.gameObject.SetActive(false);
			btn.SetActive(false);
			// The icon's resource is released so a hidden row keeps no loaded picture.
			icon.ClearRes();
		}

		private void ClickHire()
		{
			hireFunc(pubid);
		}
	}
}
