/*
 * Builds the task panel with four tabs. The tab views share one page control and one empty-state
 * text, and the day view serves both the daily tab and the achievement tab. Switching tabs shows
 * the matching view and loads that tab's main-screen guide setting into the toggle, and changing
 * the toggle writes the setting back through the task proxy. While the panel is live, it listens
 * for task updates. On each update, it reselects the current tab and moves an alert marker to the
 * first tab that has a finished task.
 */
using framework.gui;
using framwork.cc;
using service.events;
using System;
using task.ui;
using UnityEngine;
using UnityEngine.UI;
using uihandler;
using utils;

namespace task
{
    public class Task : Panel
    {
        private TabGroup tab;
        private TaskMain mainUI;
        private TaskDay dayUI;
        private TaskWanted wantedUI;
        private PageUI page;
        private Text noneTxt;
        private Transform alertPoint;
        private component.ToggleX toggle;

        /// <summary>
        /// toggleBase is a format string that SelectTab fills with one of the three tab names below
        /// to build the toggle label.
        /// </summary>
        private Text toggleTxt;
        private string toggleBase;

        private string toggleStr1;
        private string toggleStr2;
        private string toggleStr3;

        public Task()
        {
        }
        public static void Show()
        {
            InitPanel<Task>("task", MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace()
        {
            SetTitle(C.c("任务"));

            toggleBase = C.c("在主界面显示{0}引导");
            toggleStr1 = C.c("主线任务");
            toggleStr2 = C.c("日常任务");
            toggleStr3 = C.c("悬赏任务");

            toggle = Find("toggle").GetComponent<component.ToggleX>();
            toggle.SetAction(OnToggleChanged);
            toggleTxt = GetChild<Text>("toggle/Label");

            page = new PageUI(Find("page"), null, null, null, Find("pageTxt"));
            alertPoint = Find("alertPoint");
            noneTxt = GetChild<Text>("noneTxt");
            mainUI = new TaskMain(Find("main"), page, noneTxt);
            dayUI = new TaskDay(Find("day"), page, noneTxt);
            wantedUI = new TaskWanted(Find("wanted"), page, noneTxt);
            tab = new TabGroup(Find("tab"), SelectTab, Find("tabTxt"), null);
            string[] list = new string[]
                {
                    C.c("主线"),
                    C.c("日常"),
                    C.c("悬赏"),
                    C.c("成就")
                };
            // The label order fixes the indices that SelectTab, OnToggleChanged and
            // UpdateAlertPoint switch on: 0 main, 1 daily, 2 wanted, 3 achievement.
            tab.SetData(list, 0, 0);
        }

        private void OnToggleChanged(Boolean bl)
        {
            // Only the current tab's watcher slot gets 1 or 0, and the other two are passed -1. No
            // case handles the achievement tab, index 3, where the toggle is hidden.
            switch (tab.selectIdx)
            {
                case 0:
                    managers.Proxies.task.ChagedWatcher(bl ? 1 : 0, -1, -1);
                    break;
                case 1:
                    managers.Proxies.task.ChagedWatcher(-1, bl ? 1 : 0, -1);
                    break;
                case 2:
                    managers.Proxies.task.ChagedWatcher(-1, -1, bl ? 1 : 0);
                    break;
            }
        }

        private void SelectTab(int idx)
        {
            // The empty text is hidden first, and TaskDay.ShowList turns it back on if its list is
            // empty.
            noneTxt.gameObject.SetActive(false);

            // The main view does not page, so the page control is hidden only on tab 0.
            page.SetActive(idx != 0);
            mainUI.Show(idx == 0);
            // Tabs 1 and 3 share the day view. TaskDay.Show only hides the view, and ShowDay or
            // ShowAchievement below makes it visible again.
            dayUI.Show(idx == 1 || idx == 3);
            toggle.gameObject.SetActive(idx != 3);
            if (idx == 0)
            {
                toggle.Select(managers.Proxies.save.useMainWatch);
                toggleTxt.text = string.Format(toggleBase, toggleStr1);
            }
            else if (idx == 1)
            {
                toggle.Select(managers.Proxies.save.useDayWatch);
                dayUI.ShowDay();
                toggleTxt.text = string.Format(toggleBase, toggleStr2);
            }
            else if (idx == 2)
            {
                toggle.Select(managers.Proxies.save.useWantedWatch);
                toggleTxt.text = string.Format(toggleBase, toggleStr3);
            }
            else if (idx == 3)
            {
                dayUI.ShowAchievement();
            }
            // The wanted view is toggled last, after the shared text and page control are set.
            wantedUI.Show(idx == 2);
        }

        protected override void OnLive()
        {
            // The panel opens on the daily tab, index 1.
            tab.Select(1, true);
            // The listener added here is removed in OnDead.
            managers.Proxies.task.AddListener(managers.events.TaskEvent.TASK_UPDATE, UpdateTask, false);
            UpdateAlertPoint();
            SetVisible(true, false);
        }

        /// <summary>
        /// Only one marker exists, so it goes to the first tab in main, daily, wanted, achievement
        /// order that qualifies. A tab qualifies when the main task has status 2 or GetDoneTask
        /// returns non-null for the tab's list. If none qualifies, the marker is hidden.
        /// </summary>
        private void UpdateAlertPoint()
        {
            TabBtn btn = null;
            if (managers.Proxies.task.mainTask != null && managers.Proxies.task.mainTask.status == 2)
            {
                btn = tab.btns[0];
            }
            else if (managers.Proxies.task.GetDoneTask(managers.Proxies.task.dailyTask) != null)
            {
                btn = tab.btns[1];
            }
            else if (managers.Proxies.task.GetDoneTask(managers.Proxies.task.rewardTask) != null)
            {
                btn = tab.btns[2];
            }
            else if (managers.Proxies.task.GetDoneTask(managers.Proxies.task.achievement) != null)
            {
                btn = tab.btns[3];
            }

            if (btn != null)
            {
                alertPoint.gameObject.SetActive(true);
                // Places the marker at a fixed offset up and to the right of the chosen tab
                // button's world position.
                alertPoint.position = new Vector3(btn.transform.position.x + 0.93f, btn.transform.position.y + 0.465f, btn.transform.position.z);
            }
            else
            {
                alertPoint.gameObject.SetActive(false);
            }
        }

        protected override void OnDead()
        {
            managers.Proxies.task.RemoveListener(managers.events.TaskEvent.TASK_UPDATE, UpdateTask);
        }

        /// <summary>
        /// Reselecting the current tab redraws its list from the updated task data before the
        /// marker moves.
        /// </summary>
        private void UpdateTask()
        {
            tab.Select(tab.selectIdx, true);
            UpdateAlertPoint();
        }
    }
}
