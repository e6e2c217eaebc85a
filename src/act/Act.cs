/*
 * Drives the activity panel in two modes: a weekly schedule with one tab per weekday, and a list
 * of limited-time activities. Choosing a day, or opening in limited mode, builds a side tab list
 * of activities sorted by order. Each tab is styled by whether its activity has ended, is open or
 * is pending, and one tab is selected. Selecting a tab fills the shared body texts and turns on
 * the sub-view for that activity type. Some types request server data through the shared ActModel,
 * whose callbacks hand the reply to the boss, fuben or login-award views. A timer started in
 * OnLive and stopped in OnDead refreshes the remaining-time text.
 */
using UnityEngine;
using
System;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using System.Collections.Generic;
using messages;
using messages.down;
using service.events;
using DG.Tweening;
using managers;
using framework.utils;
using framwork.cc;
using static protobufdata.Param;
using uihandler;
using framework.mvc;
using act.model;
using utils;

namespace act
{
    public class Act : framework.gui.Panel
    {

        /// <summary>
        /// Creates the panel on layer Lv1 and records the mode; OnLive reads showType to choose
        /// between the weekday view and the limited view.
        /// </summary>
        public static void Show(ActViewType type)
        {
            Act p = InitPanel<Act>("actWeek", framework.gui.MonoWapper.LayerDistance.Lv1);
            p.showType = type;
        }
        /// <summary>
        /// Shared by this panel and the award view; InitFace points its bossDone, fubenDone and
        /// awardDone callbacks at this panel.
        /// </summary>
        ActModel pm = new ActModel();

        private TabGroup tab, mainTab;
        List<Activity> actList;
        Text nameTxt, introTxt, timeTxt, lefttimeTxt, stateTxt;
        Transform actIcon;
        private Activity currAct;
        private RectTransform contentRect;
        private act.ui.ActBossUI bossUI;
        private act.ui.ActBusinessUI businessUI;
        private act.ui.ActFubenUI fubenUI;
        private act.ui.ActAwardUI awardUI;
        /// <summary>
        /// Tab spacing passed to TabGroup.SetData, and also the height each tab adds to the tab
        /// content, so 5 tabs make it 450 tall.
        /// </summary>
        private int spNum = 90;
        private Image img;
        private XTimer timer;
        /// <summary>
        /// Target of the countdown; ShowIntro or ShowLimitIntro set it only when the shown activity
        /// is open, and OnTimer reads it.
        /// </summary>
        private DateTime endTime;

        public enum ActViewType
        {
            week, limit
        }

        private ActViewType showType;

        protected override void InitFace()
        {
            SetTitle(C.c("活动"));
            contentRect = GetChild<RectTransform>("tabs/view/content");
            bodyContent = GetChild<RectTransform>("body/view/content");

            // The seven day tabs are in Monday-first order, so tab index i stands for weekday
            // number i + 1 as passed to GetActByWeekday.
            mainTab = new TabGroup(Find("mainTab"), SelectDayTab, Find("mainTabTxt"), null);
            string[] dayNames = new string[] { C.c("周一"), C.c("周二"), C.c("周三"), C.c("周四"), C.c("周五"), C.c("周六"), C.c("周日") };
            mainTab.SetData(dayNames, 0, 0);

            nameTxt = bodyContent.GetChild<Text>("nameTxt");
            introTxt = bodyContent.GetChild<Text>("introTxt");
            timeTxt = bodyContent.GetChild<Text>("timeTxt");
            lefttimeTxt = bodyContent.GetChild<Text>("lefttimeTxt");
            stateTxt = bodyContent.GetChild<Text>("stateTxt");
            introTxt = bodyContent.GetChild<Text>("introTxt");
            actIcon = bodyContent.Find("actIcon");
            stateTxt.text = C.c("正在进行");
            img = bodyContent.GetChild<Image>("img");

            tab = new TabGroup(contentRect.Find("tab"), SelectActTab, contentRect.Find("tabTxt"), null);

            // The sub-views all live inside the body content, and the model callbacks are wired
            // here, before any tab selection can send a Watch request.
            bossUI = new act.ui.ActBossUI(bodyContent.Find("boss"));
            businessUI = new act.ui.ActBusinessUI(bodyContent.Find("business"));
            fubenUI = new act.ui.ActFubenUI(bodyContent.Find("fuben"));
            awardUI = new act.ui.ActAwardUI(bodyContent.Find("award"), pm);
            pm.bossDone = BossDone;
            pm.fubenDone = FubenDone;
            pm.awardDone = AwardDone;

            // Calls OnTimer with interval 1000; it does not run until OnLive starts it.
            timer = new XTimer(gameObject.AddComponent<framework.gui.MonoFrameObject>(), 1000, OnTimer, false);
        }

        protected override void OnLive()
        {
            base.OnLive();
            // Hidden until ShowIntro or ShowLimitIntro fills the body and makes the panel visible
            // again.
            SetVisible(false, false);
            if (showType == ActViewType.limit)
            {
                SetTitle(C.c("限时活动"));
                mainTab.SetActive(false);
                ShowLimit();
            }
            else
            {
                SetTitle(C.c("活动"));
                mainTab.SetActive(true);
                DateTime dt = Proxies.player.GetNow();
                // DayOfWeek counts Sunday as 0; remapping it to 7 gives Monday 1 through Sunday 7,
                // so on a Sunday tab 6 is selected.
                int day = (int)dt.DayOfWeek;
                if (day == 0)
                    day = 7;
                mainTab.Select(day - 1, true);
                // The status listener is added only in weekday mode, while OnDead removes it in
                // either mode.
                Proxies.act.AddListener("活动状态变换", ActStatusUpdate, false);
            }
            timer.Start();
        }

        protected override void OnDead()
        {
            Proxies.act.RemoveListener("活动状态变换", ActStatusUpdate);
            timer.Stop();
        }

        /// <summary>
        /// When an activity's status changes, the current day tab is selected again, so the list,
        /// the tab styling and the selection are rebuilt from fresh data.
        /// </summary>
        void ActStatusUpdate()
        {
            mainTab.Select(mainTab.selectIdx, true);
        }

        void SelectDayTab(int idx)
        {
            int day = idx + 1;
            // Replaces actList; SetActTab then sorts it in place.
            actList = Proxies.act.GetActByWeekday(day);
            SetActTab();
        }

        private List<TimedActUI.TimedActInfo> limitActlist;
        private void ShowLimit()
        {
            // Copies the timed activities but leaves out those with status 2, so ended ones get no
            // tab; the copy is sorted later, and the source list keeps its order.
            limitActlist = new List<TimedActUI.TimedActInfo>(Proxies.act.timedActData.actlist.Count);
            for (int i = 0; i < Proxies.act.timedActData.actlist.Count; i++)
            {
                TimedActUI.TimedActInfo info = Proxies.act.timedActData.actlist[i];
                if (info.status == 2)
                    continue;
                limitActlist.Add(info);
            }
            SetLimitTab();
        }

        void SetLimitTab()
        {
            // Sorted ascending by order, so tab index i matches limitActlist[i] when SelectActTab
            // looks it up.
            limitActlist.Sort((x, y) =>
            {
                return x.order.CompareTo(y.order);
            });
            string[] names = new string[limitActlist.Count];
            for (int i = 0; i < limitActlist.Count; i++)
            {
                TimedActUI.TimedActInfo info = limitActlist[i];
                names[i] = info.name;
            }
            tab.SetData(names, 0, spNum);

            // Selection rule: an open activity (status 1) wins, and if several are open the last
            // one wins; otherwise the index is the count of ended entries, capped at the last tab.
            int endCount = 0;
            int openIdx = -1;
            for (int i = 0; i < limitActlist.Count; i++)
            {
                TimedActUI.TimedActInfo info = limitActlist[i];
                TabBtn tabBtn = tab.btns[i];
                if (info.status == 2)
                {
                    endCount++;
                    SetHightlight(tabBtn, false);
                    framework.utils.Style.SetGray(tabBtn.image, true);
                }
                else if (info.status == 1)
                {
                    openIdx = i;
                    SetHightlight(tabBtn, true);
                    framework.utils.Style.SetGray(tabBtn.image, false);
                }
                else
                {
                    SetHightlight(tabBtn, false);
                    framework.utils.Style.SetGray(tabBtn.image, false);
                }
            }
            if (endCount >= limitActlist.Count)
                endCount = limitActlist.Count - 1;
            if (openIdx != -1)
                endCount = openIdx;
            tab.Select(endCount, true);
            // Height grows with the tab count, e.g. 4 tabs give 360.
            contentRect.sizeDelta = new Vector2(contentRect.sizeDelta.x, spNum * names.Length);
        }

        void SetActTab()
        {
            // Same Sunday-to-7 remap as in OnLive, so the week number can be compared with
            // Activity.weekday.
            int week = (int)Proxies.player.GetNow().DayOfWeek;
            if (week == 0)
                week = 7;
            actList.Sort((x, y) =>
            {
                return x.order.CompareTo(y.order);
            });
            string[] names = new string[actList.Count];
            for (int i = 0; i < actList.Count; i++)
            {
                Activity info = actList[i];
                names[i] = info.name;
            }
            tab.SetData(names, 0, spNum);

            // Only activities on today's weekday are checked with IsEnd and IsOpen; tabs for other
            // days keep the plain style. The selected index is the number of today's ended
            // activities, e.g. two ended gives index 2, capped at the last tab when all have
            // ended.
            int endCount = 0;
            for (int i = 0; i < actList.Count; i++)
            {
                Activity info = actList[i];
                TabBtn tabBtn = tab.btns[i];
                if (week == info.weekday)
                {
                    if (Proxies.act.IsEnd(info))
                    {
                        endCount++;
                        SetHightlight(tabBtn, false);
                        framework.utils.Style.SetGray(tabBtn.image, true);
                    }
                    else if (Proxies.act.IsOpen(info))
                    {
                        SetHightlight(tabBtn, true);
                        framework.utils.Style.SetGray(tabBtn.image, false);
                    }
                    else
                    {
                        SetHightlight(tabBtn, false);
                        framework.utils.Style.SetGray(tabBtn.image, false);
                    }
                }
                else
                {
                    SetHightlight(tabBtn, false);
                    framework.utils.Style.SetGray(tabBtn.image, false);
                }
            }
            if (endCount >= actList.Count)
                endCount = actList.Count - 1;
            tab.Select(endCount, true);
            contentRect.sizeDelta = new Vector2(contentRect.sizeDelta.x, spNum * names.Length);
        }
        void SelectActTab(int idx)
        {
            // Resets the body to its base height, undoing any extra height that AwardDone added
            // for an earlier award list.
            bodyContent.sizeDelta = new Vector2(bodyContent.sizeDelta.x, height);
            if (showType == ActViewType.limit)
            {
                // An index past the end of the list keeps the activity that was selected before.
                if (limitActlist.Count > idx)
                {
                    currLimitAct = limitActlist[idx];
                }
                ShowLimitIntro();
            }
            else
            {
                if (actList.Count > idx)
                {
                    currAct = actList[idx];
                }
                ShowIntro();
            }
        }

        private TimedActUI.TimedActInfo currLimitAct;
        private RectTransform bodyContent;
        /// <summary>
        /// Base height of the body content.
        /// </summary>
        const int height = 704;
        void ShowLimitIntro()
        {
            // All sub-views start hidden here; only the fuben and award reply callbacks bring one
            // back.
            bossUI.SetActive(false);
            businessUI.SetActive(false);
            fubenUI.SetActive(false);
            awardUI.SetActive(false);

            nameTxt.text = currLimitAct.name;
            introTxt.text = currLimitAct.intro;
            img.sprite = Proxies.res.GetRes(currLimitAct.resid);

            // starttime and endtime are strings parsed with Convert.ToDateTime, which throws
            // FormatException on text it cannot parse; only the month, day and time are shown.
            System.DateTime sTime = System.Convert.ToDateTime(currLimitAct.starttime);
            endTime = System.Convert.ToDateTime(currLimitAct.endtime);
            timeTxt.text = C.c("开始时间") + sTime.ToString(" MM-dd HH:mm:ss")
                + "\n" + C.c("结束时间") + endTime.ToString(" MM-dd HH:mm:ss");

            // Type 11 requests fuben data and type 12 requests the timed-login award list; the
            // replies arrive later through FubenDone and AwardDone. Other types show only the
            // texts.
            switch (currLimitAct.type)
            {
                case 11:
                    pm.FubenWatch(currLimitAct.value);
                    break;
                case 12:
                    pm.TimedLoginWatch();
                    break;
            }

            // Status 1 shows the countdown; OnTimer runs once here so the remaining time is filled
            // in before the first tick.
            if (currLimitAct.status == 1)
            {
                actIcon.gameObject.SetActive(true);
                stateTxt.gameObject.SetActive(true);
                lefttimeTxt.gameObject.SetActive(true);

                endTime = System.Convert.ToDateTime(currLimitAct.endtime);
                OnTimer();
            }
            else
            {
                actIcon.gameObject.SetActive(false);
                stateTxt.gameObject.SetActive(false);
                lefttimeTxt.gameObject.SetActive(false);
            }
            SetVisible(true, false);
        }

        void ShowIntro()
        {
            fubenUI.SetActive(false);
            awardUI.SetActive(false);
            businessUI.SetActive(false);
            nameTxt.text = currAct.name;
            introTxt.text = currAct.intro;
            img.sprite = Proxies.res.GetRes(currAct.resid);
            // starttime and endtime hold hour, minute and second, each padded to two digits: {9,
            // 5, 0} shows as 09:05:00.
            timeTxt.text = C.c("开始时间") + string.Format(" {0}:{1}:{2}", currAct.starttime[0].ToString("00"), currAct.starttime[1].ToString("00"), currAct.starttime[2].ToString("00")
                ) + "\n" + C.c("结束时间") + string.Format(" {0}:{1}:{2}", currAct.endtime[0].ToString("00"), currAct.endtime[1].ToString("00"), currAct.endtime[2].ToString("00"));

            bossUI.SetActive(false);
            // Type 1 asks the server for boss data, shown later by BossDone; type 3 fills the
            // business view from local data; type 11 shows the fuben view without sending a
            // request.
            switch (currAct.type)
            {
                case 1:
                    pm.ActBossWatch(currAct.id);
                    businessUI.SetActive(false);
                    break;
                case 3:
                    businessUI.Show(Proxies.act.GetInfo(currAct.id));
                    businessUI.SetActive(true);
                    fubenUI.SetActive(false);
                    break;
                case 11:
                    fubenUI.SetActive(true);
                    businessUI.SetActive(false);
                    break;
            }

            if (Proxies.act.IsOpen(currAct))
            {
                actIcon.gameObject.SetActive(true);
                stateTxt.gameObject.SetActive(true);
                lefttimeTxt.gameObject.SetActive(true);
                DateTime dt = Proxies.player.GetNow();
                // The end time is today's date combined with the activity's end hour, minute and
                // second, e.g. 22:00:00 today.
                endTime = new DateTime(dt.Year, dt.Month, dt.Day, currAct.endtime[0], currAct.endtime[1], currAct.endtime[2]);
            }
            else
            {
                actIcon.gameObject.SetActive(false);
                stateTxt.gameObject.SetActive(false);
                lefttimeTxt.gameObject.SetActive(false);
            }
            SetVisible(true, false);
        }

        void OnTimer()
        {
            // Updates only while the countdown is visible; an end time already passed shows zero
            // rather than a negative span.
            if (lefttimeTxt.gameObject.activeSelf)
            {
                System.TimeSpan ts = endTime - Proxies.player.GetNow();
                double seconds = ts.TotalSeconds;
                if (seconds < 0)
                    seconds = 0;
                lefttimeTxt.text = string.Format(C.c("{0}后结束"), TimeFormatter.hhmmss((int)seconds));
            }
        }

        void BossDone(ActBossWatch data)
        {
            // Uses currAct as it stands when the reply arrives, which is the activity selected
            // most recently.
            bossUI.ShowAct(currAct, data);
        }
        void AwardDone(TimedLoginWatch data)
        {
            awardUI.ShowAct(currLimitAct, data);
            // Adds the award view's extra height to the base height, e.g. 704 + 620 = 1324 for
            // seven award days.
            bodyContent.sizeDelta = new Vector2(bodyContent.sizeDelta.x, height + awardUI.offsetH);
        }

        void FubenDone(FubenWatch data)
        {
            fubenUI.ShowAct(currLimitAct, data);
        }

        /// <summary>
        /// Highlighted tabs get the two loaded button sprites and a 190/255 grey on the colour
        /// picker; other tabs get the group's default sprites and colour. Select(isSelected)
        /// reapplies the tab's current state so the new look shows at once.
        /// </summary>
        private void SetHightlight(TabBtn tabBtn, bool hightlight)
        {
            tabBtn.normalColor = tab.tabNormalColor;
            if (hightlight)
            {
                tabBtn.normal = Proxies.res.LoadSprite("UI/lang/按钮", "按钮_40");
                tabBtn.picker.sprite = Proxies.res.LoadSprite("UI/lang/按钮", "按钮_41");
                tabBtn.colorPicker.color = new Color(190f / 255, 190f / 255, 190f / 255);
            }
            else
            {
                tabBtn.normal = tab.tabNormalSprite;
                tabBtn.picker.sprite = tab.tabSprite;
                tabBtn.colorPicker.color = tab.tabColor;
            }
            tabBtn.Select(tabBtn.isSelected);
        }
    }
}
