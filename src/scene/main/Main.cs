/*
 * Startup sequence run from Awake, in which each step is started by the previous step's callback
 * or loader event. The steps are version check, resource check, optional resource download,
 * sign-in, optional role creation, then login and entering the game scene. Awake also keeps the
 * screen awake and initialises Core and C before creating the MainLoading loader that fires
 * INIT_START.
 */
using scene.main.create;
using scene.main.loading;
using framework;
using framework.utils;
using framwork.cc;
using managers;
using messages.down;
using service.codec;
using service.events;
using service.http.msg;
using UnityEngine;
using UnityEngine.UI;
using utils.loader;
using framework.log;
using scene.main.signin;

namespace scene.main
{
    public class Main : MonoBehaviour
    {
        VersionChecker versionChecker;
        ResChecker resChecker;
        MainLoading loader;
        public Main()
        {

        }
        void Awake()
        {
            Debug.Log(Application.identifier);
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            Core.Init();
            C.Init();
            loader = MainLoading.Init();
            loader.AddListener(LoadingEvent.INIT_START, CheckVersion, true);

        }
        private void CheckVersion()
        {
            loader.ShowTips (C.c ("正在连接服务器..."));
            loader.ShowIntro ();
            versionChecker = new VersionChecker(CheckRes);
        }
        private void CheckRes()
        {
            resChecker = new ResChecker(ResCheckDone);
        }
        private void ResCheckDone()
        {
            Log.C("检查资源完成");
            loader.ShowTips (C.c("正在检查资源..."));
            // A non-empty loadList shows download progress and waits for MAIN_LOADED. An empty one
            // goes straight to sign-in.
            if (resChecker.loadList.Count > 0)
            {
                Log.C("需要更新");
                loader.ShowLoading(resChecker.loadList, resChecker.isNoAb);
                loader.AddListener(LoadingEvent.MAIN_LOADED, MainResLoaded, true);
            }
            else
            {
                Log.C("不需要更新");
                CheckSignin();
            }
        }
        private void MainResLoaded()
        {
            Log.C("资源下载完成");
            CheckSignin();
        }
        private void CheckSignin()
        {
            Log.C("检查账户");
            loader.ProcessData();
            loader.gameObject.SetActive(false);
            Signin.Show(SigninDone);
        }
        private void SigninDone(RegDown regDown)
        {
            // Only an exact empty string counts as having no role, so a null role_name goes to
            // Login.
            if (regDown.role_name == string.Empty)
            {
                Log.C("需要创建角色");
                CreateRole(regDown);
            }
            else
            {
                Log.C("不需要创建角色");
                Login();
            }
        }
        private void CreateRole(RegDown regDown)
        {
            RoleCreate roleCreate = RoleCreate.Show(regDown);
            // RoleCreate dispatches COMPLETE after the server accepts the new role, which
            // continues to Login.
            roleCreate.AddListener(com.jallevia.events.Event.COMPLETE, Login,true);
        }
        private void Login()
        {
            Log.C("登录");
            loader.ShowLogin();
            loader.AddListener(LoadingEvent.LOGIN_DONE, LoginDone,true);
        }

        private void LoginDone()
        {
			// Builds the in-game UI before switching to the game scene, once the loader reports
			// LOGIN_DONE.
			Core.InitLogicUI ();
			Proxies.scene.GoScene ();
        }
    }
}
