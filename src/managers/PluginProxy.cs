/*
 * Wraps an Android Java helper class used to open the app's Google Play page.
 */
using UnityEngine;

namespace managers
{
    public class PluginProxy
    {
        private AndroidJavaClass androdPlugin;

        public PluginProxy()
        {
            // On other platforms the field stays null, so showGooglePlay may only be called on
            // Android.
            if (Application.platform == RuntimePlatform.Android)
            {
                androdPlugin = new AndroidJavaClass("com.lorronex.tools.LinkApp");
            }
        }

        /// <summary>
        /// 跳转到谷歌商店
        /// </summary>
        public void showGooglePlay()
        {
            androdPlugin.CallStatic("showGooglePlay", Application.identifier);
        }
    }
}
