/*
 * Downloads asset bundles one at a time, writes each finished download to AbItem.PATH and reports
 * overall progress every frame. InitLoading must run first: it sums the sizes and allocates one
 * byte counter per bundle. Begin hooks the per-frame update and starts the current item. Each
 * completion saves the file and advances loadedInt, then starts the next item or unhooks the
 * update and dispatches COMPLETE.
 */
using System.Linq;
using com.jallevia.events;
using framework.gui.events;
using framework.log;
using utils.loader;
using System.Collections.Generic;
using managers;
using System.IO;
using framework;

namespace scene.main.loading
{
    public class LoadingEvent : Event
    {
        public static string INIT_START = "init_start";
        public static string MAIN_LOADED = "main_loaded";
        public static string LOGIN_DONE = "login_done";
        public static string PROGRESS = "PROGRESS";
        //进度
        public float progress;

        public LoadingEvent(string type, float progress):base(type)
        {
            this.progress = progress;
        }
    }

    public class MainLoadingPM : EventDispatcher
    {
        public List<AbItem> loadList;
        int totalInt;
        AbLoader loader;
        public float totalBytes;
        float[] loadedBytes;
        int loadedInt;

        public void InitLoading(List<AbItem> loadList)
        {
            this.loadList = loadList;
            totalInt = loadList.Count;

            for (int i = totalInt-1; i >= 0;i--)
            {
                AbItem item = loadList[i];
                totalBytes += item.size;
            }
            // One slot per bundle; a finished bundle's slot keeps the last value read for it, so
            // the sum still counts it.
            loadedBytes = new float[totalInt];
        }

        public void Begin()
        {
            Core.mono.AddListener(MonoEvent.UPDATE,Update);
            LoadAb(loadedInt);
        }

        void Update()
        {
            loadedBytes[loadedInt] = loader.bytesDownloaded;
            float lsum = loadedBytes.Sum();
            // Progress is bytes received over the summed sizes, e.g. 2,000 of 8,000 bytes gives
            // 0.25.
            float progress = lsum / totalBytes;
            LoadingEvent evt = new LoadingEvent(LoadingEvent.PROGRESS,progress);
            DispatchEvent(evt);
        }

        void LoadAb(int idx)
        {
            var item = loadList[idx];
            loader = new AbLoader(item);
            loader.AddListener(Event.COMPLETE,Loaded);
        }


        void Loaded()
        {
            ProcessAb(loader);
            loadedInt++;
            if(loadedInt==totalInt)
            {
                // The update is unhooked once the last bundle is done, so Update never indexes
                // past the end of loadedBytes.
                Core.mono.RemoveListener(MonoEvent.UPDATE,Update);
                Dispatch(Event.COMPLETE);
            }
            else
            {
                LoadAb(loadedInt);
            }
        }
        
        void ProcessAb(AbLoader abLoader)
        {
            // The bytes are written to a file named after the loader's res under AbItem.PATH, and
            // FileInfo.Create replaces any existing file; the loader is disposed only after the
            // write.
            FileInfo fileInfo = new FileInfo(AbItem.PATH + "//" + abLoader.res);
            Stream sw = fileInfo.Create();
            sw.Write(abLoader.www.bytes, 0, abLoader.www.bytes.Length);
            sw.Close();
            sw.Dispose();

            abLoader.Dispose();
        }

        public void ProcessData()
        {
            Log.C("ProcessData();");
            Proxies.data.ProcessData();
            Proxies.localData.ProcessData();
        }
    }
}
