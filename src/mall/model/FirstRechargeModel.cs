/*
 * Requests the first-recharge reward data and passes it to done, and claims the reward. A
 * successful claim updates player assets and the first-recharge state, plays the award animation
 * and closes the level-one layer, which is the layer FirstRecharge is shown on.
 */
namespace mall.model
{
	using System;
	using framework.mvc;
	using messages;
	using messages.down;
    using managers;
    using framework.gui;

public class FirstRechargeModel  : Model
{
	public Action<FirstRechargeUI> done;

	public FirstRechargeModel()
	{
	}	


	/// <summary>
	/// Nothing is cached here; every call sends a new request.
	/// </summary>
	public void FirstRechargeUI()
	{
		var msg = new messages.up.FirstRechargeUI();
		conn.Fetch(CMD.FirstRechargeUI, ResultFirstRechargeUI, msg);
	}

	void ResultFirstRechargeUI(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			FirstRechargeUI args = recv.param as FirstRechargeUI;
			done(args);
		}
	}

	public void GetFirstRecharge()
	{
		var msg = new messages.up.GetFirstRecharge();
		conn.Fetch(CMD.GetFirstRecharge, ResultGetFirstRecharge, msg);
	}

	void ResultGetFirstRecharge(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			var msg = recv.param as GetFirstRecharge;
			var vo = Proxies.player.UpdateAssets(msg);
			Proxies.player.UpdateFirstRecharge(msg.firstRecharge);
			Proxies.ani.ShowAward(vo);

			Panel.CloseLv(MonoWapper.LayerDistance.Lv1);

		}
	}
}
}
