/*
 * On-screen debug console. When enabled, it fills its text with the messages held by Proxies.log,
 * shows a per-frame FPS estimate and hides itself on Escape. Show toggles its visibility and turns
 * touch interaction back on.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using managers;
using framework.utils;

namespace component
{
	public class ConsoleLoading : MonoBehaviour
	{
        private Text txt;
        private Text fpsTxt;
        private float lastTime;
        // Use this for initialization
        void Awake()
        {
            // Awake fails if either child path is missing.
            txt = transform.FindChild("scroll/view/content/txt").gameObject.GetComponent<Text>();
            fpsTxt = transform.FindChild("fps/fpsTxt").gameObject.GetComponent<Text>();
        }

        /// <summary>
        /// Only Exception and Error entries replace the text, and other log types are ignored.
        /// </summary>
        void OnMsg(string condition, string stacktrace, LogType type)
        {
            if (type == LogType.Exception || type == LogType.Error)
            {
                string s = type + "\n\r" + condition + "\n\r" + stacktrace;
                txt.text = s;
            }
        }

        private void OnEnable()
        {
            this.txt.text = Proxies.log.GetMsgs();
        }

        public void Show ()
        {
            this.gameObject.SetActive(!this.gameObject.activeSelf);
            framework.utils.TouchUtils.SetInteractive(true);
        }

        // Update is called once per frame
        void Update()
        {
            // FPS comes from the gap between two frames, so a gap of 0.02 s shows 50. On the first
            // frame lastTime is 0, so the value reflects the time since startup.
            int fps = Mathf.RoundToInt(1 / (Time.time - lastTime));
            fpsTxt.text = fps + "";
            lastTime = Time.time;

            if (Input.GetKeyDown(KeyCode.Escape))
            {
                this.gameObject.SetActive(false);
            }
        }

        void OnDestroy()
        {
        }
    }
}
