/*
 * Shows the header of the selected captain: coloured name, quality title, icon and the ship the
 * captain sits on. The up-star button calls the upFunc given to the constructor.
 */
using framwork.cc;
using messages.down;
using System;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace captain.ui
{
	public class CaptainIntroUI : uihandler.UIItem
	{
		private Action upFunc;
		Icon icon;
		Text nameTxt;
		Text qualityTxt;
		Text shipTxt;
		uihandler.XButton btn;
		public CaptainIntroUI(Transform transformV,Action upFunc) : base(transformV)
		{
			this.upFunc = upFunc;
			btn = new uihandler.XButton(Find("btn"), C.c("升星"), ClickHandler);
			icon = new Icon(Find("icon"), 150, 150, null, null);
			nameTxt = this.GetChild<Text>("nameTxt");
			qualityTxt = this.GetChild<Text>("qualityTxt");
			this.GetChild<Text>("t0").text = C.c("所在舰队:");
			shipTxt = this.GetChild<Text>("shipTxt");
		}

		public void Show(CaptainInfo captain)
		{
			// Capacity-1 captains carry their own name. Others take it from commando data by the
			// captain's id.
			if (captain.capacity == 1)
				nameTxt.text = DisStyle.GetQualityName(captain.name, captain.quality);
			else
			{
				var hero = managers.data.CaptainData.GetCommando(captain.id);
				nameTxt.text = DisStyle.GetQualityName(hero.name, captain.quality);
			}
			qualityTxt.text = DisStyle.GetQualityName(string.Format(C.c("{0}船长"), managers.constant.QualityType.GetQualityStr(captain.quality, true)), captain.quality);
			// shipid 0 shows the text for "none". Otherwise the ship's name is coloured by the
			// ship's quality, not the captain's.
			if (captain.shipid == 0)
				shipTxt.text = C.c("无");
			else
			{
				var ship = managers.Proxies.ship.GetShip(captain.shipid);
				shipTxt.text = DisStyle.GetQualityName(ship.data.name, ship.data.quality);
			}
			icon.ShowData(captain);
			// The button is shown only below quality 5, e.g. 4 shows it and 5 hides it.
			btn.SetActive(captain.quality < 5);
		}

		private void ClickHandler()
		{
			upFunc();
		}
	}
}
