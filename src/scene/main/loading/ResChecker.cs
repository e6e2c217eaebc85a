/*
 * Decides which asset bundles must be downloaded by comparing a server list with the files in
 * AbItem.PATH. The constructor requests the list with a random query value. On error a dialog
 * offers retry or quit. On success each line becomes an AbItem. Bundles missing locally or
 * differing in md5 or size are queued in loadList and their stale files are deleted. The full
 * expected list is stored in Proxies.res.abItems, and then done runs.
 */
using System;
using System.Collections.Generic;
using framework.log;
using framework.utils;
using utils.loader;
using managers;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using service.http;
using framework.service;
using framework.gui;
using framework.gui.events;
using framework;
using confirm;
using uihandler;
using service.http.msg;
using framwork.cc;
using Event = com.jallevia.events.Event;

namespace scene.main.loading
{
    public class ResChecker
    {
        const string filename = "reslist.bytes";

        Loader loader;

        string[] serverList;
        string serverRes;
        public List<AbItem> loadList;
        public bool isNoAb;

        Loader www;
        readonly string SEP = "\r\n";
        Action done;

        public ResChecker(Action done)
        {
            Log.C(URLData.ResHost);
            Log.C( "检查资源:"+URLData.ResHost + filename );
            this.done = done;
            loader = new Loader(URLData.ResHost + filename+"?"+XMath.GetRandom(0,9999),null);
            loader.AddListener(Event.COMPLETE,ResultServerRes);
            loader.AddListener(Event.ERROR,ResultServerError);
        }

        void ResultServerError()
        {
            Alert.Show("无法连接服务器".c(), ReLoad, Application.Quit, null, "重连".c(),MonoWapper.LayerDistance.Lv10);
        }

        void ReLoad()
        {
            loader.Load(null);
        }

        void ResultServerRes()
        {
            loader.RemoveListener(Event.ERROR,ResultServerError);
            serverRes = loader.www.text;
            Debug.Log(serverRes);
            // Lines are split on CRLF only, so a list with LF-only endings would come through as
            // one line.
            serverList = Regex.Split(serverRes, SEP);
            CompareList();
        }

        void CompareList()
        {

            loadList = new List<AbItem>(serverList.Length);
            var di = new DirectoryInfo(AbItem.PATH);

            // The files are read before the folder is created, so on a first run the list is empty
            // and isNoAb becomes true.
            FileInfo[] files = di.Exists ? di.GetFiles() : new FileInfo[0];

            if(!di.Exists)
            {
                di.Create();
            }

            isNoAb = files.Length == 0;

            var serverLs = new List<AbItem>(serverList.Length);
            

            var removeLs = new List<string>(files.Length);

            var localLs = new Dictionary<string,AbItem>();
            var currList = new List<AbItem>();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo fileInfo = files[i];
                AbItem item = new AbItem(fileInfo.Name);
                item.fullName = fileInfo.FullName;
                item.size =  fileInfo.Length ;
                localLs[item.name] = item;
                currList.Add(item);
            }

            for (int i = 0; i < serverList.Length; i++)
            {
                string line = serverList[i];
                AbItem serverItem = new AbItem(line);
                serverLs.Add(serverItem);
                if(localLs.ContainsKey(serverItem.name))
                {
                    AbItem localItem = localLs[serverItem.name];
                    // A local bundle is replaced when its md5 or size differs from the server
                    // entry. Its old file is scheduled for deletion, and the matching name is
                    // dropped from currList.
                    if(localItem.md5!=serverItem.md5 || localItem.size!=serverItem.size)
                    {
                        loadList.Add(serverItem);
                        removeLs.Add(localItem.fullName);
                        currList.Remove(serverItem);
                        for (int k = 0; k < currList.Count; k++)
                        {
                            if(currList[k].name==serverItem.name)
                            {
                                currList.RemoveAt(k);
                                break;
                            }
                                
                        }
                    }
                }
                else
                {
                    loadList.Add(serverItem);
                }
            }
            // currList now holds the unchanged local items plus every queued server item, which is
            // the set expected on disk once downloading ends.
            currList.AddRange( loadList );
            foreach (string rm in removeLs)
            {
                // Stale files are deleted before done runs, so those bundles are absent until they
                // are downloaded again.
                File.Delete(rm);
            }
            Proxies.res.abItems = currList;
            done();
        }
    }
}
