/*
 * Loads a URL with WWW through a coroutine on Core.mono, checks for completion on each UPDATE
 * event, and dispatches COMPLETE or ERROR once. Passing a URL to the constructor starts loading
 * immediately; otherwise Load must be called with one.
 */
using UnityEngine;
using System.Collections;
using framework.gui.events;
using framework.log;
using com.jallevia.events;

namespace utils.loader
{
    public class Loader:EventDispatcher
    {

        public WWW www;
        private WWWForm data;
        public string url;

        public Loader(string pathUrl=null,WWWForm form=null)
        {
            url = pathUrl;
            data = form;
            if(url!=null)
                Load();
        }

        public void Load(string pathUrl=null)
        {
            if (pathUrl != null)
                url = pathUrl;
            framework.Core.mono.AddListener(MonoEvent.UPDATE, Update);
            framework.Core.mono.StartCoroutine(BeginLoad());
        }
        IEnumerator BeginLoad()
        {
            if (data == null)
            {
                www = new WWW(url);
            }
            else
            {
                // Supplying a WWWForm makes this a POST with the form body; without one it is a
                // GET.
                www = new WWW(url,data);
            }
            yield return www;
            yield return new WaitForEndOfFrame();
        }

        protected void Update()
        {
            // The listener is removed on the first update where loading is done, so the event
            // fires once. On success www is disposed right after COMPLETE, so handlers must read
            // its data during the dispatch. On error www is left for the caller.
            if(www!=null && www.isDone)
            {
                framework.Core.mono.RemoveListener(MonoEvent.UPDATE, Update);
                if(www.error!=null)
                {
                    Log.C(url + "--" + www.error);
                    Dispatch(com.jallevia.events.Event.ERROR);
                }
                else
                {
                    Dispatch(com.jallevia.events.Event.COMPLETE);
                    www.Dispose();
                }

            }
        }

        public float progress
        {
            get { return www.progress; }
        }
    }
}
