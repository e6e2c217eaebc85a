/*
 * Shop panel with four tabs: tab 0 shows MallUI, tabs 1 and 2 show ChargeUI's normal and card
 * views, and tab 3 shows VipUI. Show stores the start tab, and OnLive selects it, subscribes to
 * VIP-change and purchase events and refreshes the VIP bar. OnDead removes those listeners and
 * empties ChargeUI's cache.
 */
namespace mall
{
	using UnityEngine;
	using UnityEngine.Events;
	using UnityEngine.UI;
	using framework.utils;
	using framework.gui;
	using mall.ui;
	using uihandler;
	using managers;
	using messages.down;
	using VipUI = mall.ui.VipUI;

public class Mall : Panel{

	int initTab;

	TabGroup tab;

	MallUI mallUI;
	VipBar vipBar;
	VipUI vipUI;
	ChargeUI chargeUI;

	public static void Show(int tab = 0)
	{
		var pl = InitPanel<Mall>("mall", MonoWapper.LayerDistance.Lv1);
		pl.initTab = tab;
	}

	protected override void InitFace()
	{
		SetTitle(framwork.cc.C.c("商城"));

		tab = new TabGroup(Find("tab"), SelectTab, Find("tabTxt"));
		var tabData = new string[]{framwork.cc.C.c("商城"), framwork.cc.C.c("获得金币"),framwork.cc.C.c("超值月卡"),framwork.cc.C.c("VIP特权") };
		tab.SetData(tabData);

		mallUI = new MallUI(Find("mall"));
		vipBar = new VipBar(Find("barTxt"), Find("powerBtn"), Find("barBg"), GoTab);
		vipUI = new VipUI(Find("vip"));
		chargeUI = new ChargeUI(Find("charge"));

		SetVisible(true, false);
	}

	protected override void OnLive()
	{
		tab.Select(initTab, false);
		// Every listener added here is removed in OnDead, so the subscriptions last only while the
		// panel is live.
		Proxies.player.AddListener(managers.events.PlayerEvent.VIP_CHANGE, VipChanged, false);

		Proxies.pay.AddListener(managers.events.PayEvent.PRUCHASED, Pruchased, false);

		VipChanged();
	}

	protected override void OnDead()
	{
		Proxies.player.RemoveListener(managers.events.PlayerEvent.VIP_CHANGE, VipChanged);
		Proxies.pay.RemoveListener(managers.events.PayEvent.PRUCHASED, Pruchased);

		chargeUI.ClearPool();
	}

	/// <summary>
	/// After a purchase, the layer-two popup is closed, the charge data is cleared so it reloads,
	/// and tab 3 is selected.
	/// </summary>
	void Pruchased()
	{
		Panel.CloseLv(MonoWapper.LayerDistance.Lv2);
		chargeUI.ClearPool();
		tab.Select(3, true);
	}

	void VipChanged()
	{
		vipBar.SetVip(Proxies.player.vo.vipLevel, Proxies.player.vo.vtb);
	}

	void SelectTab(int index)
	{
		// The VIP bar is shown on every tab except tab 0.
		vipBar.SetActive(index != 0);
		switch (index) {
			case 0 :
				mallUI.Show();
				chargeUI.Close();
				vipUI.Close();
				break;
			case 1 :
				mallUI.Close();
				chargeUI.Show();
				vipUI.Close();
				break;
			case 2 :
				mallUI.Close();
				chargeUI.ShowCard();
				vipUI.Close();
				break;
			case 3 :
				mallUI.Close();
				chargeUI.Close();
				vipUI.Show();
				break;
		}
	}

	void GoTab(int idx)
	{
		// Reselecting the current tab does nothing; otherwise vipUI.currLv is cleared before
		// switching.
		if(tab.selectIdx == idx) return;
		vipUI.currLv = null;
		tab.Select(idx, false);
	}
}
}
