/*
 * Row for one scene player or NPC, showing name, level, power, camp and a 150 by 150 icon, with at
 * most one action button. The three buttons share a single label text, so ShowData hides them all
 * and then sets the label for the one it enables. Clicks reach the supplied callback as 0 from the
 * red rob button, 1 from the green sos button and 2 from the watch button.
 */
using System;
using framwork.cc;
using managers;
using messages.down;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace roleinfo.ui
{
    public class RoleInfoItem:UIItem
    {
		private Action<int> clickFunc;
		private Text nameTxt;
		private Text lvTxt;
		private Text powerTxt;
		private Text tipsTxt;
		private XButton btn;
		private XButton btnSos;
		private XButton btnWatch;
		private XButton btnRob;
		private Icon icon;
		private CampUI camp;
		private Text btnTxt;
		public RoleInfoItem(Transform transformV, Transform campT, Transform btnT, Transform iconT, Transform faceGroup, Action<int> clickHandler) : base(transformV)
        {
			clickFunc = clickHandler;
			Transform btnTxtT = Find ("btnTxt");
			btnTxt = btnTxtT.GetComponent<Text> ();
			btnRob = new XButton(btnT.Find ("btnRed"), null,ClickRob,btnTxtT);
			btnWatch = new XButton(btnT.Find("btn"),null,ClickWatch, btnTxtT);
			btnSos = new XButton (btnT.Find ("btnGreen"), null, ClickSos, btnTxtT);
			nameTxt = GetChild<Text> ("nameTxt");
			lvTxt = GetChild<Text> ("lvTxt");
			powerTxt = GetChild<Text> ("powerTxt");
			camp = new CampUI( campT, Find("campTxt"));
			icon = new Icon(iconT,150,150, null, faceGroup);
			tipsTxt = GetChild<Text> ("tipsTxt");
			tipsTxt.text = C.c("胜利后可掠夺道具");
		}
		private void ClickRob(){
			clickFunc.Invoke (0);
		}
		private void ClickSos(){
			clickFunc.Invoke (1);
		}
		private void ClickWatch(){
			clickFunc.Invoke (2);
		}
		public void ShowData(SceneWatch data){
			btnSos.SetActive (false);
			btnWatch.SetActive(false);
			btnRob.SetActive (false);
			tipsTxt.gameObject.SetActive (false);
			// The checks run in order. Same camp with an SOS flag wins over a friendly watch
			// entry, which wins over canRob. If none match, no button is shown and the shared
			// label keeps its previous text.
			if (data.campid == Proxies.player.vo.campid && data.sos == (int)SosType.SOS_TYPE_SOS) {
				btnSos.SetActive (true);
				btnTxt.text = C.c("救援");
			} else if (data.type == (int)SceneWatchType.SCENE_WATCH_FRIENDLY) {
				btnWatch.SetActive (true);
				btnTxt.text = C.c("观战");
			} else if (data.canRob) {
				btnRob.SetActive (true);
				btnTxt.text = C.c("攻击");
				tipsTxt.gameObject.SetActive (true);
			}
			string name;
			if (data.foo == managers.constant.FooType.TYPE_NPC) { // npc名字不变
				// NPC rows take the name from FubenData by fooId instead of data.name.
				name = managers.data.FubenData.GetNpcName (data.fooId).name;
			} else {
				name = data.name;
			}
			nameTxt.text = DisStyle.GetRoleName(name);
			lvTxt.text = string.Format (C.c("等级:{0}"), data.roleLevel);
			powerTxt.text = string.Format (C.c("战力:{0}"), data.power);
			camp.ShowCamp (data.campid);
			icon.ShowRes (data.resid);
		}
    }
}
