/*
 * Drives one purchasable slot in a city cargo list. It wraps an icon, a price label, a button and
 * a name text built from the transforms passed in, and hands button clicks back through the
 * callback given at construction. Show fills the slot from a BuyInfo and records whether the entry
 * is open. UpdateInfo then refreshes the price, count and button label, and redraws the icon and
 * name only when the open flag differs from the recorded one. Close hides every part and clears
 * the icon's resources.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using uihandler;
using messages.down;
using utils;

namespace exchange.ui
{
	public class CityCargoItem : UIItem
	{
		/// <summary>
		/// Sprite path and sprite name loaded into the icon background whenever an entry is shown
		/// as locked.
		/// </summary>
		public const string icon_path = "UI/图标品质框";
		public const string lock_bg = "图标品质框_8";
		
		Icon icon;
		MoneyLabel money;
		public BuyInfo info;
		private Action<CityCargoItem> buyFunc;
		XButton btn;
		Text nameTxt;
		private readonly Image iconBg;

		/// <summary>
		/// Open state from the last Show or UpdateInfo. UpdateInfo compares the incoming flag with
		/// it to decide whether the icon and name must be redrawn.
		/// </summary>
		private bool isOpen;
		/// <summary>
		/// Goods definition looked up by goodsid in Show and reused by UpdateInfo, so Show has to
		/// run before UpdateInfo.
		/// </summary>
		private protobufdata.Param.Goods goods;

		public CityCargoItem (Transform iconT, Transform moneyT, Transform btnT, Transform faceGroup, Transform btnTxt, Transform nameT, Transform moneyTxt, Transform iconTxt, Action<CityCargoItem> buyCall)
			: base (iconT)
		{
			this.buyFunc = buyCall;

			this.icon = new Icon (iconT, 150, 150, iconTxt, faceGroup);
			this.iconBg = iconT.GetComponent<Image> ();
			this.money = new MoneyLabel (moneyT, moneyTxt);
			this.btn = new XButton (btnT, framwork.cc.C.c("买入"), ClickBuyHandler, btnTxt);

			this.nameTxt = nameT.GetComponent<Text> ();
			this.nameTxt.text = string.Empty;
		}

		void ClickBuyHandler ()
		{
			// The owner receives this slot, whose info field holds the BuyInfo last passed to Show
			// or UpdateInfo.
			this.buyFunc (this);
		}

		public void Close ()
		{
			this.icon.ClearRes ();
			this.icon.SetActive (false);
			this.money.SetActive (false);
			this.btn.SetActive (false);
			this.nameTxt.gameObject.SetActive (false);
		}

		public void Show (BuyInfo buyInfo)
		{
			this.info = buyInfo;
			this.icon.SetActive (true);
			
			this.money.SetActive (true);
			this.btn.SetActive (true);
			this.nameTxt.gameObject.SetActive (true);
			goods = managers.data.GoodsData.GetGoodsById(buyInfo.goodsid);
			
			this.btn.SetLabel (buyInfo.isOpen ? framwork.cc.C.c("买入") : framwork.cc.C.c("解锁"));//已开放
			isOpen = buyInfo.isOpen;

			this.money.ShowVaule (buyInfo.price, buyInfo.currency);
			btn.gameObject.SetActive (true);
			if (buyInfo.isOpen)
			{
				this.icon.ShowData (this.goods);
				this.icon.ShowIntro (buyInfo.num);
				nameTxt.text = DisStyle.GetQualityName (goods.name, goods.quality);
				// An open entry with zero stock and a non-empty starttime hides the button and
				// relabels it with that time. For example, num 0 with a starttime gives a hidden
				// button, while num 3 leaves it visible.
				if(buyInfo.num == 0 && !string.IsNullOrEmpty(buyInfo.starttime))
				{
					btn.gameObject.SetActive (false);
					btn.SetLabel(string.Format(framwork.cc.C.c("{0}有货"),buyInfo.starttime));
				}
			}
			else
			{
				this.icon.ShowNone ();
				// Locked entries show no goods and swap the background to the lock sprite, keeping
				// the name coloured by the goods quality.
				this.iconBg.sprite = managers.Proxies.res.LoadSprite (icon_path, lock_bg);

				nameTxt.text = DisStyle.GetQualityName (framwork.cc.C.c("未解锁"), goods.quality);
			}
		}



		public void UpdateInfo (BuyInfo buyInfo)
		{
			this.info = buyInfo;

			this.money.ShowVaule (buyInfo.price, buyInfo.currency);

				this.icon.ShowIntro (buyInfo.num);
			btn.SetLabel (buyInfo.isOpen ? framwork.cc.C.c("买入") : framwork.cc.C.c("解锁"));
			// The button is made visible again on every update. The zero-stock hide below is
			// reapplied only when the open state has just changed to open.
			btn.gameObject.SetActive (true);
			if (buyInfo.isOpen != isOpen)
			{
				isOpen = buyInfo.isOpen;
				if(isOpen)
				{
					this.icon.ShowData (this.goods);
					this.icon.ShowIntro (buyInfo.num);
					nameTxt.text = DisStyle.GetQualityName (goods.name, goods.quality);
					if(buyInfo.num == 0 && !string.IsNullOrEmpty(buyInfo.starttime))
					{
						btn.gameObject.SetActive (false);
						btn.SetLabel(string.Format(framwork.cc.C.c("{0}有货"),buyInfo.starttime));
					}
				}
				else
				{
					this.iconBg.sprite = managers.Proxies.res.LoadSprite (icon_path, lock_bg);
				}
			}
		}
	}
}
