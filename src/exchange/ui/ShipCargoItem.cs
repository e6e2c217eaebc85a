/*
 * Shows one cargo slot of a ship as an Icon. It draws either the loaded goods with a num/volume
 * caption or an empty slot captioned 0/volume, and keeps the matching goods definition in goods,
 * or null when the slot is empty.
 */
using UnityEngine;
using UnityEngine.UI;
using uihandler;
using messages.down;

namespace exchange.ui
{
	public class ShipCargoItem : Icon
	{
		/// <summary>
		/// Has to be set before Show, UpdateInfo or ShowNoneCargo, because every caption reads its
		/// volume.
		/// </summary>
		internal ShipDetail ship;

		public SellInfo info;
		public protobufdata.Param.Goods goods;
	
		public ShipCargoItem (Transform transformV, Transform txt, Transform faceGroup) : base(transformV, 150, 150, txt, faceGroup)
		{
		}

		public void ShowNoneCargo ()
		{
			ShowNone ();
			ShowIntro ("0/" + this.ship.volume);
		}

		public void Show (SellInfo sellInfo)
		{
			this.info = sellInfo;

			this.SetActive (true);

			// A null cargo means an empty hold, so goods is reset to null. For example, a ship
			// with volume 50 shows 0/50.
			if (this.info.cargo == null) {
				ClearRes ();
				ShowIntro ("0/" + this.ship.volume);
				goods = null;
			} else {
				goods = managers.data.GoodsData.GetGoodsById (sellInfo.cargo.goodsid);

				ShowData (goods);
				
				ShowIntro (this.info.cargo.num + "/" + this.ship.volume);
			}
		}

		public void Close ()
		{
			this.SetActive (false);
		}

		public void UpdateInfo (SellInfo sellInfo)
		{
			this.info = sellInfo;
			if (this.info.cargo == null) {
				ShowNoneCargo ();
				goods = null;
			} else {
				goods = managers.data.GoodsData.GetGoodsById (sellInfo.cargo.goodsid);

				ShowData (goods);
				
				ShowIntro (this.info.cargo.num + "/" + this.ship.volume);
			}
		}
	}
}
