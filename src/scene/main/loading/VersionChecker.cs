/*
 * Fetches version data as JSON from the server list host, stores it in Proxies.conf and decides
 * whether the game may be entered. A nonzero status shows its text and content; confirming resets
 * status to 0 and runs the check again. With status 0, a different server version on any platform
 * but iPhone forces a dialog that links to the app and quits. Otherwise the done callback runs.
 */
using System;
using framework.log;
using framework.service;
using utils.loader;
using managers;
using service.http.msg;
using UnityEngine;
using confirm;
using framework.gui;
using framework.gui.events;
using framework;
using framwork.cc;
using Debug = UnityEngine.Debug;
using Event = com.jallevia.events.Event;
using uihandler;

namespace scene.main.loading
{
    public class VersionChecker
    {
        Loader www;
        public VersionData versionData;
        readonly Action done;
        public VersionChecker(Action done)
        {
            this.done = done;
			www = new Loader(URLData.ServerListHost, null);
			Log.C("本地版本{0} code {1}".F("1.0.10",109));
			Log.C("获取版本号"+URLData.ServerListHost);
			www.AddListener(Event.COMPLETE,GetServerDone);
			www.AddListener(Event.ERROR,GetServerError);
        }

        void GetServerError()
        {
            Alert.Show("无法连接服务器".c(), ReLoad, Quit, null, "重连".c(),MonoWapper.LayerDistance.Lv10);
        }

        void ReLoad()
        {
            www.Load(null);
        }

        void GetServerDone()
        {
            versionData = JsonUtility.FromJson<VersionData>(www.www.text);
			Proxies.conf.versionData = versionData;
            Log.C("最新版本{0}".F(versionData.version));
            LoginVersion(versionData);
        }

        void LoginVersion(VersionData versionData)
        {
            if (versionData.status == 0)
            {
                var rv = new RvVersion("1.0.10");
                var sv = new RvVersion(versionData.version);
                // Versions are compared only for inequality, not order, so a server version lower
                // than the local one also asks for an update; iPhone builds skip this comparison.
                if (Application.platform != RuntimePlatform.IPhonePlayer && sv.version != rv.version)
                {
                    //have new version
                    UpdateVersion();
                }
                else
                {
                    done();
                }
            }
            else
            {
                AlertConfirmBig.Show(versionData.text,versionData.content,MustEnter);
            }
        }

        void MustEnter()
        {
            // Resetting status makes the repeated check take the version comparison branch instead
            // of showing the dialog again.
            Proxies.conf.versionData.status = 0;
            LoginVersion(Proxies.conf.versionData);
        }

        void UpdateVersion()
        {
            var str = "发现新版本{0},必须重新下载游戏才能进入".c().F(versionData.version);
            Alert.Show(str,GoToUpdate,Quit,"更新".c(),"前往".c(),MonoWapper.LayerDistance.Lv10);
        }
        
        void GoToUpdate()
        {
            Proxies.plat.LinkToApp();
            Quit();
        }
        
        void Quit()
        {
            Application.Quit();
        }
    }

    class RvVersion
    {
        public int version;
        public int big;
        public int mid;
        public int sub;

        /// <summary>
        /// The string is split on dots into at most three numeric parts, packed as big*1,000,000 +
        /// mid*1,000 + sub; e.g. "1.0.10" gives 1000010. Missing parts stay 0, and int.Parse throws
        /// on a non-numeric part.
        /// </summary>
        internal RvVersion(string v)
        {
            var ls = System.Text.RegularExpressions.Regex.Split(v,"[.]");
            if(ls.Length>0) big = int.Parse(ls[0]);
            if(ls.Length>1) mid = int.Parse(ls[1]);
            if(ls.Length>2) sub = int.Parse(ls[2]);
            version = big * 1000000 + mid * 1000 + sub;
        }
    }
}
