/*
 * Shows one material needed to raise a captain's star: its icon, owned versus required count, and
 * a buy button for the shortfall. Show works out lackCount, and the button's confirm dialog buys
 * exactly that many.
 */
using framwork.cc;
using messages.down;
using static protobufdata.Param;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;

namespace captain.ui
{
	public class CaptainUpStarItem : UIItem
	{
		Icon icon;
		public UpdateItem baseItem;
		public UpdateItem myItem;
		public int lackCount;
		XButton btn;
		Text txt;
		public CaptainUpStarItem(Transform iconT, Transform txtT, Transform btnT, Transform btnTxt,Transform faceGroup) : base(iconT)
		{
			icon = new Icon(iconT, 150, 150, null, faceGroup);
			btn = new XButton(btnT, C.c("获得"), ClickGetItem, btnTxt);
			txt = txtT.GetComponent<Text>();
		}

		private void ClickGetItem()
		{
			// Guarded because lackCount can be zero or negative.
			if (lackCount > 0)
			{
				// Unit price times shortfall, e.g. 3 missing at 20 each asks for 60.
				int price = baseItem.data.price_tongbao * lackCount;
				string messge = C.c("获得{0}×{1}");
				messge = string.Format(messge, framework.utils.ProtobufUtils.GetName(baseItem,true), lackCount);
				MoneyAlert.Show(messge, OkGet, null, C.c("购买道具"), price,3);
			}
		}

		private void OkGet()
		{
			managers.Proxies.item.BuyDirect(baseItem.itemsn, lackCount);
		}

		public void Show(ItemCount itemCount)
		{
			baseItem = new UpdateItem();
			baseItem.itemsn = itemCount.itemsn;
			baseItem.count = itemCount.count;
			icon.ShowData(baseItem);
			myItem = managers.Proxies.item.GetItemBySn(baseItem.itemsn);
			int owned = 0;
			if(null != myItem)
			{
				owned = myItem.count;
			}
			// Needing 5 and owning 2 gives 3. Owning more than needed makes it negative, which
			// hides the button.
			lackCount = itemCount.count - owned;
			// Green when the requirement is met, otherwise red, e.g. "2/5" in red.
			txt.text = framework.utils.Style.SetColor(owned + "/" + itemCount.count, owned >= itemCount.count?"#00FF00":"#FF0000");
			btn.SetActive(lackCount > 0);
		}

	}
}
