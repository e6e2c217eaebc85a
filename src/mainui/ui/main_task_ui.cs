/*
 * 主界面任务
 */

using messages.down;
using framework.utils;
using managers.constant;
using UnityEngine;
using com.jallevia.events;
using Param = protobufdata.Param;

namespace mainui.ui
{
    /// <summary>
    /// Task tracker with three MainTaskItem rows for main, daily and wanted tasks. Show fills a row
    /// only when its watch toggle in the save proxy is on and the task proxy has a matching task.
    /// </summary>
    public class MainTaskUI
    {
        private MainTaskItem mainTaskItem;
        private MainTaskItem dayTaskItem;
        private MainTaskItem wantedTaskItem;

        public MainTaskUI(Transform transformV)
        {
            // Child order matters: index 0 is main, 1 is daily and 2 is wanted. The model numbers
            // 1 to 3 later choose the submit call.
            mainTaskItem = new MainTaskItem(transformV.GetChild(0), 1);
            dayTaskItem = new MainTaskItem(transformV.GetChild(1), 2);
            wantedTaskItem = new MainTaskItem(transformV.GetChild(2), 3);
            Show();
        }

        void TaskUpdate()
        {
            // Both TASK_UPDATE and TASK_WATCHER_CHANGED route through here, so Show runs via
            // framework.Core.CallLater.
            framework.Core.CallLater(Show);
        }


        void Show()
        {
            TaskInfo ti;
            managers.TaskProxy tp = managers.Proxies.task;
            // Every row follows the same rule. If the toggle is off or there is no task, the row
            // closes. Otherwise it shows the TaskInfo with the config row looked up by the task's
            // id.
            if (managers.Proxies.save.useMainWatch)
            {
                if (tp.mainTask != null)
                {
                    ti = tp.mainTask;
                    mainTaskItem.Show(ti, managers.data.TaskData.GetMainTask(ti.id));
                }
                else
                {
                    mainTaskItem.Close();
                }
            }
            else
            {
                mainTaskItem.Close();
            }
            if (managers.Proxies.save.useDayWatch)
            {
                if (tp.watchDailyTask != null)
                {
                    ti = tp.watchDailyTask;
                    dayTaskItem.Show(ti, managers.data.TaskData.GetDayTask(ti.id));
                }
                else
                {
                    dayTaskItem.Close();
                }
            }
            else
            {
                dayTaskItem.Close();
            }
            if (managers.Proxies.save.useWantedWatch)
            {
                if (tp.watchWantedTask != null)
                {
                    ti = tp.watchWantedTask;
                    wantedTaskItem.Show(ti, managers.data.TaskData.GetWantedTask(ti.id));
                }
                else
                {
                    wantedTaskItem.Close();
                }
            }
            else
            {
                wantedTaskItem.Close();
            }
        }

        public void OnActive()
        {
            managers.Proxies.task.AddListener(managers.events.TaskEvent.TASK_UPDATE, TaskUpdate);
            managers.Proxies.task.AddListener(managers.events.TaskEvent.TASK_WATCHER_CHANGED, TaskUpdate);
            Show();
        }

        public void Disabled()
        {
            managers.Proxies.task.RemoveListener(managers.events.TaskEvent.TASK_UPDATE, TaskUpdate);
            managers.Proxies.task.RemoveListener(managers.events.TaskEvent.TASK_WATCHER_CHANGED, TaskUpdate);
        }
    }

    /// <summary>
    /// One tracker row. Its title comes from the model, its intro text turns green when the task is
    /// complete, and a click either guides toward the task or submits it.
    /// </summary>
    public class MainTaskItem : uihandler.UIItem
    {
        UnityEngine.UI.Text introTxt;
        Param.Task data;
        TaskInfo info;
        /// <summary>
        /// Model 1 is the main task, 2 is a daily task and 3 is a wanted task, matching the
        /// constructor's doc.
        /// </summary>
        int model;
        Transform doneAni;
        /// <summary>
        /// 1主线，2日常，3赏金
        /// </summary>
        public MainTaskItem(Transform transformV, int model) : base(transformV)
        {
            GetChild<UnityEngine.UI.Text>("title").text = TaskType.GetModelStr(model);
            this.model = model;
            introTxt = GetChild<UnityEngine.UI.Text>("intro");
            doneAni = Find("doneAni");
            UseClick();
        }

        public void Show(TaskInfo info, Param.Task data)
        {
            this.data = data;
            this.info = info;
            string intro = managers.Proxies.task.GetIntro(info, data, data.guide);
            // Status 2 means complete: the intro is coloured #00FF00 and the done animation shows.
            // Other statuses show plain text with the animation hidden.
            if (info.status == 2)
            {
                introTxt.text = framework.utils.Style.SetColor(intro, "#00FF00");
            }
            else
            {
                introTxt.text = intro;
            }
            doneAni.gameObject.SetActive(info.status == 2);
            gameObject.SetActive(true);
        }

        public void Close()
        {
            gameObject.SetActive(false);
            // Close clears the config row but keeps info.
            data = null;
        }

        protected override void OnClickHandler()
        {
            // Status 1 starts guidance with the config row. Status 2 submits according to the
            // model: the main task takes no id, while daily and wanted tasks pass info.id. Any
            // other status does nothing.
            if (info.status == 1)
            {
                managers.Proxies.task.Guide(data);
            }
            else if (info.status == 2)
            {
                if (model == 1)
                {
                    managers.Proxies.task.MainTaskSubmit();
                }
                else if (model == 2)
                {
                    managers.Proxies.task.DailyTaskSubmit(info.id);
                }
                else if (model == 3)
                {
                    managers.Proxies.task.RewardTaskSubmit(info.id);
                }
            }
        }
    }
}
