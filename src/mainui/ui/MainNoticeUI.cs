/*
 * 跑马灯消息
 */

using com.jallevia.events;
using messages.down;
using DG.Tweening;
using utils;
using managers.events;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace mainui.ui
{
    /// <summary>
    /// Scrolling notice banner. Each notice from the notice proxy's "公告" event is queued, and the
    /// notices scroll across the mask one at a time. The banner hides itself once the queue is
    /// empty.
    /// </summary>
    public class MainNoticeUI : uihandler.UIItem
    {
        Text txt;
        RectTransform txtRect;
        bool txtRunning;
        /// <summary>
        /// Mask width, used both as the starting x of the text and as part of the scroll distance.
        /// </summary>
        float width;
        /// <summary>
        /// Notices wait here in arrival order. Turn takes them from the front.
        /// </summary>
        List<string> noticeList = new List<string>();

        public MainNoticeUI(Transform transformV) : base(transformV)
        {
            managers.Proxies.notice.AddEventListener("公告", Notice);
            txt = GetChild<Text>("mask/txt");
            txtRect = txt.GetComponent<RectTransform>();
            width = GetChild<RectTransform>("mask").sizeDelta.x;
        }

        void Notice(com.jallevia.events.Event e)
        {
            NoticeEvent nEvent = e as NoticeEvent;
            Show(nEvent.notice);
        }
       
        void Show(string notice)
        {
            // A new notice is always queued first. If one is already scrolling, Turn leaves the
            // new one waiting.
            noticeList.Add(notice);
            if (!gameObject.activeSelf)
            {
                SetActive(true);
            }
            Turn();
        }

        void Turn()
        {
            if (noticeList.Count > 0)
            {
                if (!txtRunning)
                {
                    txt.text = ObjectUtils.Shift(noticeList);
                    txtRect.anchoredPosition = new Vector2(width, 0);
                    // The text travels from x=width to x=-preferredWidth at 80 units per second. A
                    // 400-wide mask and 240-wide text give (240+400)/80 = 8 seconds.
                    float d = (txt.preferredWidth + width) / 80f;
                    Tweener t = txtRect.DOAnchorPosX(-txt.preferredWidth, d);
                    // SetUpdate(true) runs the tween independent of Time.timeScale.
                    t.SetUpdate(true);
                    t.SetEase(Ease.Linear);
                    t.OnComplete(AniDone);
                    txtRunning = true;
                }
            }
            else
            {
                SetActive(false);
            }
        }

        void AniDone()
        {
            // Clearing the flag before Turn lets the next queued notice start. If the queue is
            // empty, Turn hides the banner instead.
            txtRunning = false;
            Turn();
        }
    }
}
