/*
 * Shows the activity-boss panel. Update is called for each ActBossUpdate. It looks up the activity
 * and today's end time when the id changes. It then fills the title and status, the boss name and
 * generation, the life bar and percentage, and the bounty, and restarts a one-second timer.
 * OnTimer overwrites the boss text with a refresh countdown while one is set, and shows the time
 * left until the activity ends.
 */
using framework.gui;
using framework.utils;
using framwork.cc;
using managers;
using managers.data;
using messages.down;
using static protobufdata.Param;
using System;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using uihandler;

namespace road.view
{
    public class RoadBossUI : UIItem
    {
        RectTransform hp;
        Text lifeTxt;
        Text titleTxt;
        Text bossTxt;
        Text moneyTxt;
        Text timeTxt;

        XTimer timer;
        int totalRefreshTime;
        DateTime endTime;
        Activity act;

        /// <summary>
        /// Width of the life bar at full life, scaled by the life ratio.
        /// </summary>
        float hpW = 455;

        public RoadBossUI(Transform transformV) : base(transformV)
        {
            hp = GetChild<RectTransform>("hp");
            lifeTxt = GetChild<Text>("lifeTxt");
            titleTxt = GetChild<Text>("titleTxt");
            bossTxt = GetChild<Text>("bossTxt");
            moneyTxt = GetChild<Text>("moneyTxt");
            timeTxt = GetChild<Text>("timeTxt");
        }

        public void Update(ActBossUpdate data)
        {
            SetActive(true);
            // End time is today's date at the activity's endtime hour, minute and second.
            if (act == null || act.id != data.id)
            {
                act = ActData.GetAct(data.id);

                DateTime now = Proxies.player.GetNow();
                endTime = new DateTime(now.Year, now.Month, now.Day, act.endtime[0], act.endtime[1], act.endtime[2]);
            }

            string status;
            // Only status 1 gets the running label; any other value shows the ended label.
            if (data.status == 1)
            {
                status = C.c("进行中");
            }
            else
            {
                status = C.c("已结束");
            }
            titleTxt.text = act.name + status;

            string bossName = FubenData.GetNpcName(data.fooId).name;
            bossTxt.text = string.Format(C.c("{0}{1}世"), bossName, data.num);

            // For example, life 3333 of 10000 gives 0.3333, shown as 33.33%, and a bar about 151.7
            // wide.
            float r = data.life * 1f/ data.lifemax;
            lifeTxt.text = (Mathf.RoundToInt(r*10000)/100f).ToString("0.00")+"%";
            hp.sizeDelta = new Vector2(hpW * r, hp.sizeDelta.y);

            moneyTxt.text =string.Format( C.c("赏金总额:{0}银币"), data.money );

            // Created once, on a MonoFrameObject added to this item; the 1000 period matches the
            // millisecond units of totalRefreshTime.
            if(timer==null)
            {
                MonoFrameObject mono = gameObject.AddComponent<MonoFrameObject>();
                timer = new XTimer(mono,1000);
                timer.OnTimer = OnTimer;
            }

            // Seconds become milliseconds; zero turns the refresh countdown off.
            if(data.lefttime ==0)
            {
                totalRefreshTime = 0;
            }
            else
            {
                totalRefreshTime = data.lefttime * 1000;
            }
            // Restarting resets runningTime to this update, and the direct call fills the text
            // without waiting for the first tick.
            timer.Stop();
            timer.Start();
            OnTimer();
        }

        private void OnTimer()
        {
            if(totalRefreshTime !=0)
            {
                // For example, lefttime 30 gives 30000; after 12400 ms of runningTime, 17600
                // remains, shown as 18 seconds.
                int nowTime = totalRefreshTime - timer.runningTime;
                if(nowTime<=0)
                {
                    nowTime = 0;
                }
                bossTxt.text = string.Format(C.c("{0}秒后刷新"), Mathf.RoundToInt(nowTime / 1000f));
            }

            DateTime now = Proxies.player.GetNow();
            TimeSpan chaTime = endTime - now;
            // Once the end time has passed, the remaining time is clamped to zero.
            int time = (int)chaTime.TotalSeconds;
            if (time <=0)
            {
                time = 0;
            }
            
            timeTxt.text = string.Format(C.c("剩余时间{0}"), TimeFormatter.hhmmss(time));

        }

    }
}
