/*
 * Role creation panel. Show builds it from the module/RoleCreate prefab and stores the sign-in
 * reply. InitStart wires the sex, camp, random-name and confirm controls, preselects the camp from
 * that reply, picks a random sex and rolls a matching name. Confirming sends the name, camp and
 * sex as an HTTP request. On status 0 it saves roleid and hashcode in Proxies.conf, dispatches
 * COMPLETE and destroys the panel.
 */
using System.Collections.Generic;
using Assets.Script.module.scene;
using framework;
using framework.gui;
using framework.service;
using framework.utils;
using framwork.cc;
using managers;
using service.codec;
using service.events;
using service.http.msg;
using uihandler;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using utils.loader;

namespace scene.main.create
{
	public class RoleCreate:UIWapper
	{
		public RegDown regDown;
		Loader www;
		public CreateRoleDown result;
		int campid;
		int sex;
		// 是否是正常阵营
		public int nomalCamp;
		public static RoleCreate Show(RegDown regDown){
			RoleCreate roleCreate = InitUI<RoleCreate>("module/RoleCreate", Core.uiCanvas, MonoWapper.LayerDistance.Lv1);
			roleCreate.regDown = regDown;
			return roleCreate;
		}
		protected override void InitStart ()
		{
			GetChild<UIInteractiveObject> ("sexBtn1").onClick=ClickSex1;
			GetChild<UIInteractiveObject> ("sexBtn2").onClick=ClickSex2;
			GetChild<UIInteractiveObject> ("camp1Btn").onClick=ClickCamp1;
			GetChild<UIInteractiveObject> ("camp2Btn").onClick=ClickCamp2;
			GetChild<UIInteractiveObject> ("rollBtn").onClick=RollName;
			GetChild<Button>("btn").onClick.AddListener (ClickOk);
			GetChild<InputField> ("nameTxt").characterLimit = 10;
			GetChild<InputField>("nameTxt").onEndEdit.AddListener(OnEdit);
			// InitStart reads regDown, so it relies on Show having assigned it first. Any campid
			// other than 1 selects camp 2.
			if (regDown.campid == 1) {
				ClickCamp1 ();
			} else {
				ClickCamp2 ();
			}
			if (XMath.GetRandom (0, 2) == 0) {
				ClickSex1 ();
			} else {
				ClickSex2 ();
			}
			// Runs after the sex is chosen, so the rolled name comes from that sex's lists.
			RollName ();
		}
		/// <summary>
		/// Selecting camp 1 shows ship2, ani1 and the camp1 highlight and hides their counterparts.
		/// ClickCamp2 mirrors this for camp 2.
		/// </summary>
		private void ClickCamp1(){
			campid = 1;
			Find ("ship1").gameObject.SetActive (false);
			this.GetChild<Image> ("camp2Light").gameObject.SetActive (false);
			Find ("ship2").gameObject.SetActive (true);
			this.GetChild<Image> ("camp1Light").gameObject.SetActive (true);
			Find ("ani1").gameObject.SetActive (true);
			Find ("ani2").gameObject.SetActive (false);
		}
		private void ClickCamp2(){
			campid = 2;
			Find ("ship2").gameObject.SetActive (false);
			this.GetChild<Image> ("camp1Light").gameObject.SetActive (false);
			Find ("ship1").gameObject.SetActive (true);
			this.GetChild<Image> ("camp2Light").gameObject.SetActive (true);
			Find ("ani1").gameObject.SetActive (false);
			Find ("ani2").gameObject.SetActive (true);
		}
		private void OnEdit (string v)
		{
			InputField inputField = GetChild<InputField> ("nameTxt");
			Text textComponent = inputField.textComponent;
			// Drops the last character and reassigns the text until it renders within 350 units.
			// For example, a name measuring 380 loses trailing characters one at a time until it
			// fits.
			while (textComponent.preferredWidth > 350f) {
				var oldText = textComponent.text;
				var newText = oldText.Remove (textComponent.text.Length - 1);
				inputField.text = newText;
			}
		}
		private void RollName(){
            List<string> first,second;
            // Sex 1 uses the male lists. Sex 2, or 0 before any choice, uses the female lists.
            if (sex == 1)
            {
                first = managers.data.RoleNameData.male1st;
                second = managers.data.RoleNameData.male2nds;
            }
            else
            {
                first = managers.data.RoleNameData.female1st;
                second = managers.data.RoleNameData.female2nds;
            }
			string name = first [XMath.GetRandom(0,first.Count)]+ second [XMath.GetRandom (0, second.Count)];
			this.GetChild<InputField>("nameTxt").text = name;
		}

		private void ClickSex1(){
			sex = 1;
			this.GetChild<Image>("sexGou").rectTransform.anchoredPosition = new Vector2(1343,254);
		}
		private void ClickSex2(){
			sex = 2;
			this.GetChild<Image>("sexGou").rectTransform.anchoredPosition = new Vector2(1502,254);
		}
		private void ClickOk(){
			var roleName = GetChild<InputField> ("nameTxt").text;
			if (roleName.Length == 0) {
				Alert.Show(C.c("请输入角色名"),null,null,null,null,MonoWapper.LayerDistance.Lv10);
				return;
			}
			// The name is URL-encoded before it is placed into the URLData.Create format along
			// with platform, user, server, camp and sex. The result is then passed through
			// BinaryCodec.ProcessUrl.
			roleName = WebSocketSharp.Ext.UrlEncode (roleName);
			var url=string.Format(URLData.Create, Proxies.conf.plat,Proxies.conf.username,Proxies.conf.serverid,roleName,campid,sex);
			url = BinaryCodec.ProcessUrl (url, Proxies.conf.username);
            www = new Loader(url);
            www.AddListener(com.jallevia.events.Event.COMPLETE, CreateDone,false);
            // Paired with the Core.FetchDone call at the start of CreateDone.
            Core.FetchBegin();
        }
        private void CreateDone()
        {
            Core.FetchDone();
            result = JsonUtility.FromJson<CreateRoleDown>(www.www.text);
            if (result.status == 0) {
				Proxies.conf.roleid = result.roleid;
				Proxies.conf.hashcode = result.hashcode;
				Dispatch(com.jallevia.events.Event.COMPLETE);
				Destroy (gameObject);
			} else {
				// A non-zero status leaves the panel open and shows the matching registration
				// error.
				Alert.Show (Errors.ReadError (result.status,Errors.REG_ERRORS),null,null,null,null,MonoWapper.LayerDistance.Lv10);
			}
        }
	}
}
