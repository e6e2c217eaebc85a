/*
 * Shows a captain's level and the four stat bonuses as plain numbers. The constructor writes the
 * fixed labels once, and Show only rewrites the value texts for the captain it is given.
 */
using messages.down;
using UnityEngine;
using UnityEngine.UI;
namespace captain.ui
{
	public class CaptainPropUI:uihandler.UIItem
	{
		Text lifeItem;
		Text atkItem;
		Text defItem;
		Text aspdItem;
		Text lvTxt;
		public CaptainPropUI(Transform transformV):base(transformV)
		{
			framework.utils.UIUtils.GetChild<Text>(transformV, "p0").text = framwork.cc.C.c("耐久");
			framework.utils.UIUtils.GetChild<Text>(transformV, "p1").text = framwork.cc.C.c("攻击");
			framework.utils.UIUtils.GetChild<Text>(transformV, "p2").text = framwork.cc.C.c("防御");
			framework.utils.UIUtils.GetChild<Text>(transformV, "p3").text = framwork.cc.C.c("射速");
			framework.utils.UIUtils.GetChild<Text>(transformV, "t0").text = framwork.cc.C.c("船长等级");
			lifeItem = framework.utils.UIUtils.GetChild<Text>(transformV, "txt0");
			atkItem = framework.utils.UIUtils.GetChild<Text>(transformV, "txt1");
			defItem = framework.utils.UIUtils.GetChild<Text>(transformV, "txt2");
			aspdItem = framework.utils.UIUtils.GetChild<Text>(transformV, "txt3");
			lvTxt = framework.utils.UIUtils.GetChild<Text>(transformV, "lvTxt");
		}

		public void Show(CaptainInfo captain)
		{
			// Values are shown unformatted, straight from ToString.
			lvTxt.text = captain.level.ToString();
			lifeItem.text = captain.lifeAdd.ToString();
			atkItem.text = captain.attackAdd.ToString();
			defItem.text = captain.defenseAdd.ToString();
			aspdItem.text = captain.aSpdAdd.ToString();
		}
	}
}
