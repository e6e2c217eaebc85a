/*
 * Fills one fighter's header panel with camp, displayed name, power, level and a portrait sprite.
 * The constructor resolves its widgets once from separate transforms, and Show may then be called
 * again and again with new fighter data.
 */
using UnityEngine;
using UnityEngine.UI;
using com.jallevia.events;
using managers;
using service;
using service.events;
using uihandler;
using DG.Tweening;
using framwork.cc;
using messages.down;

namespace fight.view
{
	public class FightHeadUI : UIItem
	{
		CampUI campUI;
		Text nameTxt;
		Text lvTxt;
		Image image;
		TMPro.TextMeshProUGUI powerTxt;
		public FightHeadUI(Transform transformV, Transform campT, Transform power, Transform txtG) : base(txtG)
		{
			campUI = new CampUI(campT, Find("campTxt"));
			nameTxt = GetChild<Text>("name");
			lvTxt = GetChild<Text>("lvTxt");
			image = transformV.GetComponent<Image>();
			powerTxt = power.GetComponent<TMPro.TextMeshProUGUI>();
		}
		string currRes;
		public void Show(messages.down.Fighter fighter)
		{
			campUI.ShowCamp(fighter.campid);
			string name;
			// When foo is 1, the name comes from the NPC table through fooId instead of from the
			// message.
			if (fighter.foo == 1)
			{
				name = managers.data.FubenData.GetNpcName(fighter.fooId).name;
			}
			else
			{
				name = fighter.name;
			}
			nameTxt.text = DisStyle.GetRoleName(name, null, false);
			powerTxt.text = fighter.power.ToString();
			lvTxt.text = fighter.roleLevel.ToString();
			// currRes caches the last resource id, so the sprite is fetched again only when the id
			// changes.
			if (currRes != fighter.resid)
			{
				var res = Proxies.res.GetRes(fighter.resid);
				image.sprite = res;
				currRes = fighter.resid;
			}
		}
	}
}
