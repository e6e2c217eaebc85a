/*
 * Caches two product lists for the charge view, one for normal purchases and one for cards. Each
 * request method answers from the cache through the callback given to the constructor, or fetches
 * the list, sorts it by order and caches it. ClearPool drops both lists so the next request
 * fetches again.
 */
namespace mall.model
{
	using System;
	using System.Collections.Generic;
	using framework.mvc;
	using messages;
	using messages.down;
    using managers;
    using framework.gui;

public class ChargeModel : Model
{
	PurchaseUI purchaseUI;
	Action<List<PurchaseUI.ProductInfo>> purchaseDone;

	PurchaseCardUI purchaseCardUI;
	Action<List<PurchaseCardUI.ProductInfo>> purchaseCardDone;

	public ChargeModel(Action<List<PurchaseUI.ProductInfo>> done, Action<List<PurchaseCardUI.ProductInfo>> cardDone)
	{
		purchaseDone = done;
		purchaseCardDone = cardDone;
	}

	public void PurchaseUI()
	{
		if(purchaseUI == null)
		{
			var msg = new messages.up.PurchaseUI();
			conn.Fetch(CMD.PurchaseUI, ResultPurchaseUI, msg);
		}else
		{
			purchaseDone(purchaseUI.productList);
		}
	}

	void ResultPurchaseUI(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			purchaseUI = recv.param as PurchaseUI;
			// Sorted ascending by order once, before caching, so cached replays keep that order.
			purchaseUI.productList.Sort((x,y)=>x.order.CompareTo(y.order));
			purchaseDone(purchaseUI.productList);

		}
	}

	public void PurchaseCardUI()
	{
		if(purchaseCardUI == null)
		{
			var msg = new messages.up.PurchaseCardUI();
			conn.Fetch(CMD.PurchaseCardUI, ResultPurchaseCardUI, msg);
		}else
		{
			purchaseCardDone(purchaseCardUI.productList);
		}
	}

	void ResultPurchaseCardUI(service.events.RecvEvent recv)
	{ 
		if (framework.service.Errors.CheckOk(recv, true)) 
		{
			purchaseCardUI = recv.param as PurchaseCardUI;
			purchaseCardUI.productList.Sort((x,y)=>x.order.CompareTo(y.order));
			purchaseCardDone(purchaseCardUI.productList);

		}
	}

	public void ClearPool()
	{
		purchaseCardUI = null;
		purchaseUI = null;
	}
}
}
