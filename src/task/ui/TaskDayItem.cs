/*
 * Drives one row of the daily-task or achievement list, built around transforms supplied by its
 * owner so a single instance can be reused for different tasks. Show looks up the task definition
 * for the given TaskInfo and sets visibility from its status: 1 allows a guide button, 2 shows the
 * done mark and the claim button, and 3 shows only the done mark. The click and toggle handlers
 * pass the stored data and info to managers.Proxies.task, so they rely on Show having run first.
 * Close hides every control of the row.
 */
using framwork.cc;
using messages.down;
using static protobufdata.Param;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;

namespace task.ui
{
    public class TaskDayItem
    {

        private List<uihandler.Icon> iconList;
        private Transform btn0;
        private Transform btn1;
        private Text btnTxt;
        private Text nameTxt;
        /// <summary>
        /// Kept for the row's lifetime and given the current task definition and both icons on
        /// every Show.
        /// </summary>
        private TaskAwardUI awardUI = new TaskAwardUI();
        /// <summary>
        /// Set in Show from the day-task or achievement table, depending on isDay; the submit and
        /// guide clicks read its id and type.
        /// </summary>
        private protobufdata.Param.Task data;
        private bool isDay;
        private Transform doneSp;
        private component.ToggleX toggle;
        private TaskInfo info;

        /// <summary>
        /// The two icon slots are 100 by 100 and share faceGroup; button listeners and the toggle
        /// action are attached once here, not on each Show.
        /// </summary>
        public TaskDayItem(Transform btn0, Transform btn1, Transform btnTxt, Transform icon0, Transform icon1, Transform icon0Txt, Transform icon1Txt, Transform faceGroup, Transform doneSp, component.ToggleX toggle, Transform introT)
        {
            this.btn0 = btn0;
            this.btn1 = btn1;
            this.toggle = toggle;
            this.doneSp = doneSp;
            this.btnTxt = btnTxt.GetComponent<Text>();
            nameTxt = introT.GetComponent<Text>();
            iconList = new List<uihandler.Icon>(2);

            uihandler.Icon icon = new uihandler.Icon(icon0, 100, 100, icon0Txt, faceGroup);
            iconList.Add(icon);
            icon = new uihandler.Icon(icon1, 100, 100, icon1Txt, faceGroup);
            iconList.Add(icon);

            btn0.GetComponent<Button>().onClick.AddListener(ClickGuide);
            btn1.GetComponent<Button>().onClick.AddListener(ClickSubmit);

            toggle.SetAction(OnToggle);

        }

        private void OnToggle(bool bl)
        {
            // Checking the toggle registers this row's TaskInfo as the day watcher, and unchecking
            // clears it with null; only day rows show the toggle.
            managers.Proxies.task.ChangeDayWatcher(bl ? info : null);
        }

        private void ClickSubmit()
        {
            // isDay comes from the latest Show, so it decides whether the daily or the achievement
            // submit request is sent for data.id.
            if (isDay)
            {
                managers.Proxies.task.DailyTaskSubmit(data.id);
            }
            else
            {
                managers.Proxies.task.AchievementSubmit(data.id);
            }
        }

        private void ClickGuide()
        {
            managers.Proxies.task.Guide(data);
        }

        public void Show(TaskInfo info, bool isDay)
        {
            // Everything is switched on first and the lines below switch off what the status does
            // not use, so this call has to come before them.
            SetActive(true);
            this.isDay = isDay;
            this.info = info;
            if (isDay)
            {
                data = managers.data.TaskData.GetDayTask(info.id);
                // Selected only when the saved dayWatchId matches this task; for achievements the
                // toggle is hidden below and its state is not updated.
                toggle.Select(managers.Proxies.save.dayWatchId == info.id);
            }
            else
            {
                data = managers.data.TaskData.GetAchievement(info.id);
            }
            toggle.gameObject.SetActive(isDay);
            doneSp.gameObject.SetActive(info.status == 2 || info.status == 3);
            btn0.gameObject.SetActive(info.status == 1 && managers.Proxies.task.CanGuide(data.type));
            btn1.gameObject.SetActive(info.status == 2);
            // For example, status 2 gives btn1 visible, btn0 hidden, doneSp on and the claim
            // label; any other status gets the go-to label.
            btnTxt.text = info.status == 2 ? C.c("领取奖励") : C.c("前往");
            // With status 1 the shared label follows btn0, so it disappears when the task type
            // cannot guide; with status 2 it stays on from SetActive(true).
            if (info.status == 1)
            {
                btnTxt.gameObject.SetActive(btn0.gameObject.activeSelf);   
            }
            else if (info.status == 3)
            {
                btnTxt.gameObject.SetActive(false);
            }
            nameTxt.text = managers.Proxies.task.GetIntro(info, data, data.intro);
            awardUI.Show(data, iconList);
        }

        public void Close()
        {
            SetActive(false);
        }

        private void SetActive(bool bl)
        {
            for (int i = 0; i < iconList.Count; i++)
            {
                uihandler.Icon icon = iconList[i];
                icon.SetActive(bl);
            }
            btn0.gameObject.SetActive(bl);
            btn1.gameObject.SetActive(bl);
            btnTxt.gameObject.SetActive(bl);
            nameTxt.gameObject.SetActive(bl);
            toggle.gameObject.SetActive(bl);
            doneSp.gameObject.SetActive(bl);
        }
    }

}
