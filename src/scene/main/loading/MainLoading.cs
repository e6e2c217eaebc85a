/*
 * Loading screen, kept as one cached instance, that shows a random splash picture and caption and
 * then runs one of two flows. In the download flow, a dialog shows the total size and can start
 * MainLoadingPM, and progress events update the text until MAIN_LOADED is dispatched. In the login
 * flow, LoginPM step texts are shown until LOGIN_DONE is dispatched and the screen destroys
 * itself.
 */
using com.jallevia.events;
using framework.gui;
using framework.gui.events;
using framework.log;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using managers;
using framwork.cc;
using uihandler;
using framework.utils;
using framework;
using Event = com.jallevia.events.Event;

namespace scene.main.loading
{
    public class MainLoading : UIWapper
    {
        static MainLoading _instance;
        /// <summary>
        /// Splash ids; each id must exist both as a picture and as a caption sprite, because
        /// ShowIntro loads both with the same id.
        /// </summary>
        readonly int[] idList ={8,10,13,14,15};
        MainLoadingPM pm;
        LoginPM loginPm;
        Text progressText;
        public List<AbItem> loadList;

        public static MainLoading Init()
        {
            if(_instance==null) _instance = InitUI<MainLoading>("module/MainLoading", Core.uiCanvas);
            return _instance;
        }

        protected override void InitStart()
        {
            pm = new MainLoadingPM();
            progressText = GetChild<Text>("txt");
            GetChild<Text>("versionTxt").text = "1.0.10";
            Dispatch(LoadingEvent.INIT_START);
        }

        public void ShowIntro()
        {
            int id = idList[XMath.GetRandom(0, idList.Length)];
            GetChild<Image>("imgPic").sprite = Proxies.res.LoadSprite("View/Loading/loadPic_"+id);
            GetChild<Image>("imgTxt").sprite = Proxies.res.LoadSprite("UI/lang/loadTxt_"+id);
        }

        public void ShowLoading(List<AbItem> list, bool isFirst)
        {
            loadList = list;
            pm.InitLoading(loadList);
            pm.AddListener(Event.COMPLETE,Loaded);
            pm.AddEventListener(LoadingEvent.PROGRESS,ProgressHandler);
            ShowIntro();
            gameObject.SetActive(true);
            // Above 1 MiB the size shows as megabytes with one decimal, otherwise as kilobytes
            // rounded up; e.g. 3,670,016 bytes gives "3.5MB" and 1,500 bytes gives "2KB".
            var len = pm.totalBytes;
            string str;
            if (len > 1024*1024) {
                str = (len / 1024f / 1024f).ToString("0.0")+"MB";
            }
            else {
                str = Mathf.Ceil(len / 1024f)+"KB";
            }
            string s;
            if(isFirst)
            {
                s = "首次进入游戏需要下载资源包".c();
            }
            else
            {
                s = "发现更新".c();
            }
            Log.C(s);
            s += "\n";
            s += "资源包大小:{0}".c().F(str);
            s += "\n";
            s += "建议在wifi环境下更新".c();
            // Downloading does not start here; it starts only when the dialog invokes pm.Begin,
            // and Exit quits the application.
            Alert.Show(s,pm.Begin,Exit,"更新".c(),"更新".c());
            ShowTips("正在加载资源包{0}".c().F("0%"));
        }

        public void ShowTips(string str)
        {
            progressText.text = str;
        }
        
        public void ProcessData()
        {
            pm.ProcessData();
        }

        void Exit()
        {
            Application.Quit();
        }

        void ProgressHandler(Event e)
        {
            var evt = e as LoadingEvent;
            // progress is bytes received over total bytes, so 0.456 is shown as 46%.
            ShowTips("正在加载资源包{0}".c().F((Mathf.Round(evt.progress*100) + "%")));
        }

        void Loaded()
        {
            Dispatch(LoadingEvent.MAIN_LOADED);
        }
        
        public void ShowLogin()
        {
            loginPm = new LoginPM();
            // Listeners are attached before Login because Connect dispatches the first step text
            // at once.
            loginPm.AddEventListener(LoginEvent.LOGIN_STEP,LoginStep);
            loginPm.AddListener(Event.COMPLETE,LoginDone);
            loginPm.Login();
            ShowIntro();
            gameObject.SetActive(true);
        }

        void LoginStep(Event e)
        {
            progressText.text = (e as LoginEvent).intro;
        }

        void LoginDone()
        {
            // Listeners are removed before the game object is destroyed, so later model events no
            // longer reach this view.
            loginPm.RemoveAllListener();
            Dispatch(LoadingEvent.LOGIN_DONE);
            Destroy(gameObject);
        }
        
    }
}
