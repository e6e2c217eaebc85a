/*
 * List row for one ship. Show writes the quality-styled ship name, the captain's name (or an empty
 * string when there is no captain) and the formatted power. SetActive also toggles the separate
 * background transform passed to the constructor, so both appear and disappear together.
 */
using framework.utils;
using messages.down;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace roleinfo.ui
{
	public class RoleShipItem:UIItem
    {
		private Text nameTxt;
		private Text lvTxt;
		private Text powerTxt;
		private Transform bg;
		public RoleShipItem(Transform transformV, Transform bg) : base(transformV)
        {
			nameTxt = GetChild<Text> ("nameTxt");
			lvTxt = GetChild<Text> ("lvTxt");
			powerTxt = GetChild<Text> ("powerTxt");
			this.bg = bg;
		}
		public void Show(ShipDetail shipDetail){
			nameTxt.text = DisStyle.GetQualityName (shipDetail.data.name, shipDetail.data.quality);
			if (shipDetail.captainDetail != null) {
				lvTxt.text = ProtobufUtils.GetName (shipDetail.captainDetail);
			} else {
				lvTxt.text = string.Empty;
			}
			powerTxt.text = string.Format (framwork.cc.C.c("战力:{0}"),shipDetail.power);
		}
		public override void SetActive (bool bl)
		{
			base.SetActive (bl);
			bg.gameObject.SetActive (bl);
		}
	}
}
