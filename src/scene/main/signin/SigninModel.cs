/*
 * Holds the state of the account sign-in flow. Init picks the server entry whose version matches
 * the config version, builds the websocket host from it, and loads any saved RegVo before calling
 * showReg so the UI can choose how to log in. Each login path (GetTempReg, LoginSelf, LoginPlat,
 * RegAccount) fills reg, sends one request, and on success saves reg to the same local file. Reg
 * then registers with the game server; on success it copies reg into Proxies.conf and calls
 * doneFunc. Every request is held in the one www field, so only one should be outstanding at a
 * time.
 */
using com.jallevia.events;
using framework;
using framework.gui;
using framework.mvc;
using framework.service;
using framework.log;
using framework.utils;
using managers;
using managers.plat;
using uihandler;
using utils;
using utils.loader;
using service.events;
using service.http.msg;
using UnityEngine;
using System;
using System.IO;
using Event = com.jallevia.events.Event;

namespace scene.main.signin
{
	public class SigninModel
	{
		Loader www;
		public RegVo reg;

		public Action showReg;

		public ServerItem serverItem;
		public RegDown result;

		public Action<int, string> alertFunc, alertRegFunc;
		private Action doneFunc;
		string rolePath;

		public SigninModel (Action showReg, Action done, Action<string> serverAlert)
		{
			this.showReg = showReg;
			this.doneFunc = done;
			this.serverAlert = serverAlert;

			// The same path is used to load, save and, in Logoff, delete the stored account.
			rolePath = Application.persistentDataPath + "//data1";
		}

        #region private

		private System.Action<string> serverAlert;

        bool autoReg;
        #endregion
		public void Init()
		{

            foreach (var item in Proxies.conf.versionData.datas)
            {
				Debug.Log(item.plat);
				// The first entry with a matching version wins because of the break.
				if (item.version == Proxies.conf.versionData.version) {
					serverItem = item;
					break;
                }
            }
			Proxies.conf.wsHost = string.Format("ws://{0}:{1}/server_ws/up", serverItem.http, serverItem.port);

            CheckRole();
		}
		private void CheckRole() {
            // reg holds whatever the file yields before showReg runs, so the handler can decide
            // between showing the saved account and asking for a new login.
            reg = XFile.GetProtubfFile<RegVo>(rolePath);
            showReg.Invoke();
        }

        #region 新账号方式
        public void Logoff()
        {
            File.Delete(Application.persistentDataPath + "//data1");
            // SignOut reads reg.accountPlat, so it has to run before reg is cleared on the next
            // line.
            Proxies.plat.SignOut(reg.accountPlat);
            reg = null;
        }

        /// <summary>
        /// 如果有账户信息 直接把数据拿过来 并且进入游戏
        /// </summary>
        public void GetTempReg(string account, bool autoReg = true)
        {
            // autoReg decides whether a successful response goes on to Reg or stops after saving.
            this.autoReg = autoReg;
            reg = new RegVo();
            reg.plat = serverItem.plat;
            reg.serverid = serverItem.serverid;
            reg.account = account;

            string url = string.Format(URLData.GetReg, serverItem.serverid);
            url = service.codec.BinaryCodec.ProcessUrl(url, serverItem.serverid);
            Log.C("www get_reg");
            www = new Loader(url);
            www.AddListener(Event.COMPLETE, GetRegDone);
            // Input stays disabled until GetRegDone turns it back on when the request completes.
            TouchUtils.SetInteractive(false);
        }

        void GetRegDone()
        {
            TouchUtils.SetInteractive(true);
            Log.C("www get_regdone");
            result = JsonUtility.FromJson<RegDown>(www.www.text);
            // Status 0 takes the username from the response and saves reg. Any other status shows
            // an error alert at Lv10 and leaves the partly filled reg in place.
            if (result.status == 0)
            {
                reg.username = result.username;
                XFile.SaveProtubfFile<RegVo>(rolePath, reg);

                if (autoReg) {
                    Reg();
                }
            }
            else
            {
                Alert.Show(Errors.ReadError(result.status, Errors.REG_ERRORS), null, null, null, null, MonoWapper.LayerDistance.Lv10);
            }
        }
		/// <summary>
        /// 自己的账户 登录
        /// </summary>
        public void LoginSelf(string user, string password, bool autoReg = true)
        {

            this.autoReg = autoReg;
            //本平台登录
            reg = new RegVo();
            reg.plat = serverItem.plat;
            reg.serverid = serverItem.serverid;
            reg.account = user;
            // auth is the MD5 of the password followed by a fixed suffix; it is sent in the form
            // together with name and pwd.
            var auth = ObjectUtils.MD5(password + "AUTH_SALT_PLACEHOLDER");

            WWWForm form = new WWWForm();
            form.AddField("name", user);
            form.AddField("pwd", password);
            form.AddField("auth", auth);
            www = new Loader(URLData.Login, form);
            www.AddListener(Event.COMPLETE, LoginDone, true);

            // The FetchBegin here is paired with the FetchDone in LoginDone.
            Core.FetchBegin();
        }

        void LoginDone() {
            Core.FetchDone();
			var selfDown = JsonUtility.FromJson<SlefLoginDone>(www.www.text);
            if (selfDown.status == 0)
            {
                reg.username = selfDown.uid;
				// Recording the self platform lets Logoff sign out of the right platform later.
				reg.accountPlat = Plat.self.name;
                XFile.SaveProtubfFile<RegVo>(rolePath, reg);

                if (autoReg)
                {
                    Reg();
                }
            }
            else
            {
                // On failure reg is cleared and the status goes to alertFunc with null text, so
                // the receiver has to look the message up itself.
                reg = null;
                alertFunc(selfDown.status, null);
            }
		}

		public void LoginPlat(string accountPlat)
		{
			reg = new RegVo();
            reg.plat = serverItem.plat;
            reg.serverid = serverItem.serverid;
			reg.accountPlat = accountPlat;

			// The sign-in result arrives in OnSignIn. That path calls showReg after saving rather
			// than Reg, so the UI chooses the next step.
			Proxies.plat.SignIn(OnSignIn, accountPlat);
		}

		void OnSignIn(SignInVo vo)
		{
            if (vo.status == 0)
            {
                reg.account = vo.nickname;
                reg.username = vo.openid;
                XFile.SaveProtubfFile<RegVo>(rolePath, reg);
                showReg.Invoke();
            }
            else
            {
                reg = null;
            }
		}

        public void Reg()
        {
            Core.FetchBegin();
            // The URL needs plat, username and serverid, so one of the login paths must already
            // have set reg.username.
            string url = string.Format(URLData.Reg, serverItem.plat, reg.username, serverItem.serverid);
            url = service.codec.BinaryCodec.ProcessUrl(url, reg.username);
            www = new Loader(url);
            www.AddListener(Event.COMPLETE, RegDone);
            Log.C("www reg");
        }
		void RegDone()
		{
            Core.FetchDone();
			Log.C("www regdone");
            result = JsonUtility.FromJson<RegDown>(www.www.text);
            if (result.status == 0)
            {
                Proxies.conf.account = reg.account;
                Proxies.conf.username = reg.username;
                Proxies.conf.plat = serverItem.plat;
                Proxies.conf.serverid = serverItem.serverid;
                Proxies.conf.servername = serverItem.servername;

                // A non-empty role_name means a role already exists, so roleid and hashcode are
                // copied; doneFunc runs either way.
                if (result.role_name != string.Empty)
                {
                    Proxies.conf.roleid = result.roleid;
                    Proxies.conf.hashcode = result.hashcode;
                    //进入游戏
                }
                doneFunc();
            }
            else
            {
				Alert.Show(Errors.ReadError(result.status, Errors.REG_ERRORS), null, null, null, null, MonoWapper.LayerDistance.Lv10);
            }
		}
        #endregion

        #region  ReqAccount
        public void RegAccount(string user, string password)
        {
            //本平台登录
            reg = new RegVo();
            reg.plat = serverItem.plat;
            reg.serverid = serverItem.serverid;
            reg.account = user;
            // accountPlat is set before the request here, while LoginSelf sets it only on success.
            reg.accountPlat = Plat.self.name;
            var auth = ObjectUtils.MD5(password + "AUTH_SALT_PLACEHOLDER");

            WWWForm form = new WWWForm();
            form.AddField("name", user);
            form.AddField("pwd", password);
            form.AddField("auth", auth);
            www = new Loader(URLData.RegAccount, form);
            www.AddListener(Event.COMPLETE, RegAccountDone, true);

            Core.FetchBegin();
        }

        void RegAccountDone()
        {
            Core.FetchDone();
            var down = JsonUtility.FromJson<SlefLoginDone>(www.www.text);
            if (down.status == 0)
            {
                reg.username = down.uid;
                XFile.SaveProtubfFile<RegVo>(rolePath, reg);
                // A new account goes back through showReg instead of straight into Reg.
                showReg.Invoke();
            }
            else
            {
                reg = null;
                // Failures from registration go to alertRegFunc, which SigninRegUI sets, and not
                // to alertFunc.
                alertRegFunc(down.status, null);
            }
        }

        #endregion
    }
}
