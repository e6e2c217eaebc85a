/*
 * Loader for one asset bundle entry, fetched from URLData.ResHost plus the item's res path.
 */
using framework.log;
using framework.service;
using scene.main.loading;
using UnityEngine;
using com.jallevia.events;

namespace utils.loader
{
    public class AbLoader : Loader
    {
        public readonly AbItem item;
        public string res;
        /// <summary>
        /// Estimated as the item's declared size times WWW progress: size 2000 at progress 0.25
        /// reports 500.
        /// </summary>
        public float bytesDownloaded
        {
            get { return www!=null?item.size*www.progress:0; }
        }

        public AbLoader(AbItem item):base(URLData.ResHost + item.res)
        {
            this.item = item;
            res = item.res;
        }


        public void Dispose()
        {
            www.Dispose();
        }
    }
}
