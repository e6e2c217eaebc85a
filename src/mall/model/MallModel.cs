/*
 * Sends the shop-entry and buy commands and hands each successful reply to the callback set by the
 * UI; no shop data is kept between calls.
 */
namespace mall.model
{
	using System;
	using framework.mvc;
	using messages;
	using messages.down;
    using managers;
    using framework.gui;

public class MallModel  : Model
{
	public Action<ShopEnter> shopEnterCall;
	public Action<ShopBuy> shopBuyCall;

	public MallModel()
	{
	}	


	public void ShopEnter()
	{
		messages.up.ShopEnter msg = new messages.up.ShopEnter();
		conn.Fetch(CMD.ShopEnter, ResultShopEnter, msg);
	}

	void ResultShopEnter(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			shopEnterCall(recv.param as ShopEnter);
		}
	}

	
	public void ShopBuy(int shopid, int count)
	{
		messages.up.ShopBuy msg = new messages.up.ShopBuy();
		msg.id = shopid;
		msg.count = count;
		conn.Fetch(CMD.ShopBuy, ResultShopBuy, msg);
	}

	void ResultShopBuy(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			// The whole reply goes to UpdateAssets before it is cast, and the award animation
			// plays before shopBuyCall runs.
			var vo = Proxies.player.UpdateAssets(recv.param);
			Proxies.ani.ShowAward(vo);
			var msg = recv.param as ShopBuy;
			shopBuyCall(msg);
		}
	}
}
}
