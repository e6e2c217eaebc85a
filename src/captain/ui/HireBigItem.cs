using System;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
namespace captain.ui
{
	/// <summary>
	/// Large single-captain card in the recruit screen, with stars, skill and attribute counts,
	/// cost, a ribbon by quality, a body picture and a scrolling intro. Show stores the commando
	/// id, and the hire button sends it to hireFunc.
	/// </summary>
	public class HireBigItem : uihandler.UIItem
	{
		MoneyLabel money;
		Action<int> hireFunc;
		int pubid;
		Text qualityTxt;
		Text nameTxt;
		Text skillTxt;
		Text upTxt;
		ScrollText introTxt;
		Image caidai;
		Image body;
		/// <summary>
		/// Resource id of the body sprite loaded last. It lets Show skip reloading an unchanged
		/// picture.
		/// </summary>
		string currRes;
		public HireBigItem(Transform transformV, Action<int> hireFunc) : base(transformV)
		{
			this.hireFunc = hireFunc;
			money = new MoneyLabel(Find("money"), Find("moneyTxt"));
			framework.utils.UIUtils.GetChild<Text>(transformV, "t0").text = framwork.cc.C.c("品质评星");
			framework.utils.UIUtils.GetChild<Text>(transformV, "t1").text = framwork.cc.C.c("技能位置");
			framework.utils.UIUtils.GetChild<Text>(transformV, "t2").text = framwork.cc.C.c("每次升级随即激发");
			new XButton(Find("btn"), framwork.cc.C.c("招募"), ClickHire, Find("btnTxt"));
			upTxt = framework.utils.UIUtils.GetChild<Text>(transformV, "upTxt");
			skillTxt = framework.utils.UIUtils.GetChild<Text>(transformV, "skillTxt");
			nameTxt = framework.utils.UIUtils.GetChild<Text>(transformV, "nameTxt");
			qualityTxt = framework.utils.UIUtils.GetChild<Text>(transformV, "qualityTxt");
			introTxt = new ScrollText(Find("introTxt"));
			caidai = framework.utils.UIUtils.GetChild<Image>(transformV, "caidai");
			body = framework.utils.UIUtils.GetChild<Image>(transformV, "body");
			// Hidden until Show has set a sprite.
			body.gameObject.SetActive(false);
		}

		internal void Show(protobufdata.Param.Commando hero)
		{
			pubid = hero.id;
			nameTxt.text = hero.name;
			string cc = string.Empty;
			// One star per quality point, e.g. quality 3 gives three stars.
			for (int i = 0; i < hero.quality; i++)
			{
				cc += "★";
			}
			qualityTxt.text = DisStyle.GetQualityName(cc, hero.quality);
			// Skill slots and attribute count both equal the quality.
			skillTxt.text = string.Format(framwork.cc.C.c("{0}个"), hero.quality);
			upTxt.text = string.Format(framwork.cc.C.c("{0}项属性"), hero.quality);
			money.ShowVaule(hero.cost, hero.currency);
			string res;
			// Quality 4 gets one ribbon. Every other quality gets the other one.
			if (hero.quality == 4)
				res = "彩带_4";
			else
				res = "彩带_5";
			caidai.sprite = managers.Proxies.res.LoadSprite("UI/彩带", res);
			// Reloaded only when the resource id differs from the one last shown.
			if (currRes != hero.bodyresid)
			{
				currRes = hero.bodyresid;
				body.sprite = managers.Proxies.res.GetRes(currRes);
			}
			body.gameObject.SetActive(true);
			introTxt.SetText(hero.intro);
		}

		private void ClickHire()
		{
			hireFunc(pubid);
		}
	}
}
