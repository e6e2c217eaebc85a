/*
 * Shows a short warning. The first call loads the warning prefab and caches it in a static field;
 * every call then creates a new copy under the animation canvas and sets its Text to the message.
 * Copies are not removed here.
 */
using component;
using framework.utils;
using managers;
using UnityEngine;
using UnityEngine.UI;

namespace uihandler
{
    /**
     * 警告提示框
     * **/
    public class AlertNotice 
    {

        private static GameObject instanceNotice;

        public static void Show(string msg) 
        {
            if (instanceNotice == null)
            {
                instanceNotice = Proxies.res.Load("Prefabs/ani/warning") as GameObject;
            }
            GameObject go = GameObject.Instantiate(instanceNotice, framework.Core.aniCanvas.transform, false) as GameObject;
            Text txt = go.GetComponent<Text>();
            txt.text = msg;
        }
    }
}
