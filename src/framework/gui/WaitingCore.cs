/*
 * A loading indicator. Begin blocks touch input at once and records the time. Update shows the
 * animation and background only after at least one second, so short waits show no icon. Done
 * resets the timer, restores touch and hides both. A beginTime of 0 means no wait is in progress.
 */
using framework.utils;
using UnityEngine;
using System.Timers;

namespace framework.gui
{
    /// <summary>
    /// 界面加载等待图标显示
    /// </summary>
    public class WaitingCore : MonoFrameObject
    {
        Transform ani;
        Transform bg;
        float beginTime;

        public WaitingCore()
        {

        }

        public void Awake()
        {
           gameObject.SetActive(true);
            
            this.ani = this.transform.Find("ani");
            bg = this.transform.Find("bg");
            this.ani.gameObject.SetActive(false);
            bg.gameObject.SetActive(false);

        }

        void Update()
        {
            // beginTime is reset to 0 after showing, so the animation is switched on only once per
            // Begin.
            if (beginTime == 0) return;
            if (Time.time - beginTime >= 1)
            {
                ShowAni();
                beginTime = 0;
            }
        }


        public void Begin()
        {
            beginTime = Time.time;
            TouchUtils.SetInteractive(false);

        }

        void ShowAni()
        {    
             this.ani.gameObject.SetActive(true);
            bg.gameObject.SetActive(true);
        }

        public void Done()
        {

            // Safe to call before the one-second delay: the timer is cleared, so the icon never
            // appears.
            beginTime = 0;         
            TouchUtils.SetInteractive(true);
     
            this.ani.gameObject.SetActive(false);
                 bg.gameObject.SetActive(false);

        }
    }
}
