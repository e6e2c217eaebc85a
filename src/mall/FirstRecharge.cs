/*
 * First-recharge reward panel. Show opens it on layer one, InitFace builds the buttons and a
 * FirstRechargeModel, and OnLive asks the model for the reward data. That data comes back in
 * UIDone, which fills the icons and reveals the panel. Claiming goes through the model, which
 * closes the layer once the reward is granted.
 */
namespace mall
{
	using framwork.cc;
	using framework.gui;
	using UnityEngine;
	using UnityEngine.UI;
	using uihandler;
	using mall.model;
	using messages.down;
	using managers;

public class FirstRecharge : Panel
{
	
	FirstRechargeModel pm;
	XButton btnGet;

	public static void Show()
	{
		var pl = InitPanel<FirstRecharge>("firstrecharge", MonoWapper.LayerDistance.Lv1);
	}

	protected override void InitFace()
	{
		SetTitle(C.c("首充福利"));

		pm = new FirstRechargeModel();
		pm.done = UIDone;

		btnGet = new XButton(Find("btn0"), C.c("领取"), ClickGetAward, Find("btn0Txt"));
		var btnBuy = new XButton(Find("btn1"), C.c("购买金币"), ClickBuy, Find("btn1Txt"));
	}

	protected override void OnLive()
	{
		pm.FirstRechargeUI();
	}

	

	void UIDone(FirstRechargeUI data)
	{
		var iconRoot = Find("iconGroup");
		var faceRoot = Find("faceGroup");
		var txtRoot = Find("iconTxtG");

		var len = iconRoot.childCount;
		for(int i = 0; i < len; i++)
		{
			var icon = new Icon(iconRoot.GetChild(i), 100, 100, txtRoot.GetChild(i), faceRoot);
			// Slots beyond the number of reward items are hidden; with 2 items and 4 slots, slots
			// 2 and 3 are deactivated.
			if(data.itemlist.Count > i)
			{
				var item = data.itemlist[i];
				var ud = new UpdateItem();
				ud.itemsn = item.id;
				icon.ShowData(ud);
				icon.ShowIntro(item.num.ToString());
			}else
			{
				icon.SetActive(false);
			}

		}

		// The claim button is shown only when firstRecharge is 2.
		btnGet.SetActive(data.firstRecharge == 2);

		SetVisible(true, false);
	}
	
	void ClickBuy()
	{
		Proxies.menu.ShowMall(1);
	}

	void ClickGetAward()
	{
		pm.GetFirstRecharge();
	}
}
}
