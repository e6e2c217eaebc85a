/*
 * 主界面
 */

using mainui.ui.btns;
using managers.events;
using UnityEngine;
using UnityEngine.UI;
using com.jallevia.events;
using System.Collections.Generic;

namespace mainui.ui
{
    /// <summary>
    /// Top button bar of the main screen, plus red dots for tasks, mail and first recharge. The
    /// buttons share one list so that level and dialog refreshes reach each of them.
    /// </summary>
    class MainTopUI : uihandler.UIItem
    {
        private Transform taskPoint;
        private Transform mailPoint;
        private Transform firstPoint;
        List<MainBtnItem> list;
        MainFirstBtn firstBtn;

        public MainTopUI(Transform v) : base(v)
        {
            // The first-recharge button is kept in its own field so FirstRechargeChanged can
            // refresh it, and it is also listed. The numbers are button ids looked up in
            // DialogData.
            firstBtn = new MainFirstBtn(Find("firstBtn"), 15);
            list = new List<MainBtnItem>()
            {
                firstBtn,
                new MainBtnItem(Find("mapBtn"), 4),
                new MainBtnItem(Find("sysBtn"), 3),
                new MainBtnItem(Find("mailBtn"), 13),
                new MainBtnItem(Find("rankBtn"), 14),
                new MainBtnItem(Find("mallBtn"), 2),
                new MainBtnItem(Find("vipBtn"), 19),
                new MainBtnItem(Find("taskBtn"), 1),
            };
            taskPoint = Find("taskBtn/point");
            mailPoint = Find("mailBtn/point");
            firstPoint = Find("firstBtn/point");
        }

        /// <summary>
        /// LEVEL_CHANGE uses AddEventListener because its handler takes an event, while the others
        /// use AddListener. Disabled must use the matching Remove call for each.
        /// </summary>
        public void OnActive()
        {
            managers.Proxies.task.AddListener(TaskEvent.TASK_UPDATE, TaskUpdate);
            managers.Proxies.mail.AddListener("更新提示未读邮件", MailAlertUpdate);
            managers.Proxies.player.AddListener(PlayerEvent.FIRST_RECHARGE_CHANGE, FirstRechargeChanged);
            managers.Proxies.player.AddEventListener("LEVEL_CHANGE", LevelChanged);
            TaskUpdate();
            MailAlertUpdate();
            // Passing null is fine here because LevelChanged never reads its argument.
            LevelChanged(null);
        }

        public void Disabled()
        {
            managers.Proxies.task.RemoveListener(TaskEvent.TASK_UPDATE, TaskUpdate);
            managers.Proxies.mail.RemoveListener("更新提示未读邮件", MailAlertUpdate);
            managers.Proxies.player.RemoveListener(PlayerEvent.FIRST_RECHARGE_CHANGE, FirstRechargeChanged);
            managers.Proxies.player.RemoveEventListener("LEVEL_CHANGE", LevelChanged);
        }

        void FirstRechargeChanged()
        {
            // The dot shows only when firstRecharge equals 2. RefreshLv then reapplies the
            // button's own level and firstRecharge rules.
            firstPoint.gameObject.SetActive(managers.Proxies.player.vo.firstRecharge == 2);
            firstBtn.RefreshLv();
        }

        /// <summary>
        /// Each button decides for itself. A hidden button appears if its dialog id equals
        /// usedDialog, and a visible one stays visible.
        /// </summary>
        internal void RefreshBtns(int usedDialog)
        {
            for (int i = 0; i < list.Count; i++)
            {
                MainBtnItem item = list[i];
                item.Show(usedDialog);
            }
        }

        /// <summary>
        /// Same as the single-id version, but a hidden button appears when its dialog id is in the
        /// list.
        /// </summary>
        internal void RefreshBtns(List<int> usedDialogList)
        {
            for (int i = 0; i < list.Count; i++)
            {
                MainBtnItem item = list[i];
                item.Show(usedDialogList);
            }
        }

        void TaskUpdate()
        {
            // The dot lights when the main task has status 2, or when GetDoneTask finds an entry
            // in the daily, reward or achievement tasks.
            bool alert = (managers.Proxies.task.mainTask != null && managers.Proxies.task.mainTask.status == 2) ||
               (managers.Proxies.task.GetDoneTask(managers.Proxies.task.dailyTask) != null) ||
               (managers.Proxies.task.GetDoneTask(managers.Proxies.task.rewardTask) != null) ||
               ( managers.Proxies.task.GetDoneTask(managers.Proxies.task.achievement) != null);
            taskPoint.gameObject.SetActive(alert);
        }


        void MailAlertUpdate()
        {
            // The mail dot lights when either the role or the system unread count is positive.
            bool alert = managers.Proxies.player.vo.roleUnread > 0 || managers.Proxies.player.vo.sysUnread > 0;
            mailPoint.gameObject.SetActive(alert);
        }

        void LevelChanged(com.jallevia.events.Event e)
        {
            foreach (MainBtnItem item in list)
            {
                item.RefreshLv();
            }
        }
    }
}
