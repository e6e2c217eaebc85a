/*
 * Keeps the client's copy of the player's tasks: one main task plus daily, reward and achievement
 * lists. Init fills them, and they change afterwards through the server's TaskUpdate push and the
 * replies to submit and change requests sent through conn.Fetch. Each handler edits the lists in
 * place, usually calls RefreshWatcher to choose which daily and reward task is shown, and then
 * dispatches a TaskEvent so views can redraw. Status 2 is the state GetDoneTask looks for and
 * triggers dialog events or an automatic submit, while a main task with status 3 is not kept. Init
 * must run before anything else, because it assigns the lists and registers the push listener;
 * GetIntro and Guide turn a task config's type and param array into display text and navigation.
 */
using System.Linq;
using System.Collections.Generic;
using framework.mvc;
using framework.service;
using messages;
using messages.down;
using com.jallevia.events;
using service.events;
using managers.constant;
using managers.data;
using managers.events;
using managers.vo;
using protobufdata;
using UnityEngine;

namespace managers
{
    public class TaskProxy : Model
    {
        /// <summary>
        /// 主线任务
        /// </summary>
        public TaskInfo mainTask;

        /// <summary>
        /// 成就
        /// </summary>
        public List<TaskInfo> achievement;

        /// <summary>
        /// 日常
        /// </summary>
        public List<TaskInfo> dailyTask;

        /// <summary>
        /// 委托
        /// </summary>
        public List<TaskInfo> rewardTask;

        /// <summary>
        /// 日常显示
        /// </summary>
        public TaskInfo watchDailyTask;

        /// <summary>
        /// 委托显示
        /// </summary>
        public TaskInfo watchWantedTask;

        //解锁的任务
        int[] guideType = new int[] {1,2,3,5,6,8,7,9,10,12,14,16,28,29 };
        public TaskProxy() : base()
        { }

        /// <summary>
        /// Expects mainTask and all three lists to be non-null, since it reads mainTask.status and
        /// RefreshWatcher reads each list's Count. The daily list is sorted in place and kept by
        /// reference, so the caller's list is the same object this proxy changes later.
        /// </summary>
        public void Init(TaskInfo mainTask, List<TaskInfo> dailyTask, List<TaskInfo> rewardTask, List<TaskInfo> achievement)
        {
            // A main task in status 3 is not stored, so mainTask keeps its previous value, which
            // is null on the first call.
            if (mainTask.status != 3)
            {
                this.mainTask = mainTask;
                // A main task already in status 2 at load time gets the same SaveEvent call that a
                // type-4 task reaching status 2 gets in ResultTaskUpdate.
                if (mainTask.status == 2)
                {
                    //提交
                    Proxies.dialog.SaveEvent(1, new int[] { mainTask.id });
                }
            }
            this.dailyTask = dailyTask;
            // Sorting before RefreshWatcher means the watcher's fallback, dailyTask[0], is the
            // first task in the configured order.
            dailyTask.Sort(SortDaily);
            this.rewardTask = rewardTask;
            this.achievement = achievement;
            RefreshWatcher();
            // Registered last, so a TaskUpdate push can only be handled after every list is
            // assigned.
            conn.AddEventListener(CMD.TaskUpdate, ResultTaskUpdate);
        }

        /// <summary>
        /// Orders daily tasks by their position in TaskData.dailySortIdList. Ids absent from that
        /// list get IndexOf -1 and so sort ahead of all listed ids. Example: with the list [5, 9,
        /// 2], x.id 9 gives 1 and y.id 2 gives 2, so the result is -1 and x comes first.
        /// </summary>
        int SortDaily(TaskInfo x, TaskInfo y)
        {
            int xIndex = TaskData.dailySortIdList.IndexOf(x.id);
            int yIndex = TaskData.dailySortIdList.IndexOf(y.id);
            return xIndex - yIndex;
        }

        /// <summary>
        /// Chooses the shown daily and reward task by the same priority: the first task in status
        /// 2, else the task whose id is saved in Proxies.save, else the first task in the list. An
        /// empty list clears both the saved id and the shown task. Only the reward branch writes
        /// the fallback id back to save. Example: reward ids [4, 7], none in status 2, saved id 9:
        /// task 4 is shown and wantedWatchId becomes 4, whereas the daily branch in the same case
        /// leaves dayWatchId at its old value.
        /// </summary>
        void RefreshWatcher()
        {
            if (dailyTask.Count > 0)
            {
                TaskInfo tempDaily = dailyTask.FirstOrDefault(infoT => infoT.status == 2);
                if (tempDaily == null)
                {
                    // Zero means the player has not picked a daily task to show.
                    if (Proxies.save.dayWatchId == 0)
                    {
                        watchDailyTask = dailyTask[0];
                    }
                    else
                    {
                        tempDaily = dailyTask.FirstOrDefault(infoT => infoT.id == Proxies.save.dayWatchId);
                        watchDailyTask = tempDaily;
                        if (watchDailyTask == null)
                        {
                            watchDailyTask = dailyTask[0];
                        }
                    }
                }
                else
                {
                    watchDailyTask = tempDaily;
                }
            }
            else
            {
                Proxies.save.dayWatchId = 0;
                watchDailyTask = null;
            }
            if (rewardTask.Count > 0)
            {
                TaskInfo tempRe = rewardTask.FirstOrDefault(infoT => infoT.status == 2);
                if (tempRe == null)
                {
                    if (Proxies.save.wantedWatchId == 0)
                    {
                        watchWantedTask = rewardTask[0];
                    }
                    else
                    {
                        tempRe = rewardTask.FirstOrDefault(infoT => infoT.id == Proxies.save.wantedWatchId);
                        watchWantedTask = tempRe;
                        if (watchWantedTask == null)
                        {
                            watchWantedTask = rewardTask[0];
                            Proxies.save.wantedWatchId = watchWantedTask.id;
                        }
                    }
                }
                else
                {
                    watchWantedTask = tempRe;
                }
            }
            else
            {
                Proxies.save.wantedWatchId = 0;
                watchWantedTask = null;
            }
        }

        /// <summary>
        /// Sets the shown daily task directly and saves its id, or 0 for null. The choice lasts
        /// only until a RefreshWatcher run finds a daily task in status 2, which takes priority
        /// over the saved id.
        /// </summary>
        public void ChangeDayWatcher(TaskInfo task)
        {
            Proxies.save.dayWatchId = task != null ? task.id : 0;
            watchDailyTask = task;
            Dispatch(TaskEvent.TASK_WATCHER_CHANGED);
        }

        /// <summary>
        /// Same as ChangeDayWatcher for the reward list; ResultRewardTaskChange calls it when the
        /// replaced task was the shown one.
        /// </summary>
        public void ChangeWantedWatcher(TaskInfo task)
        {
            Proxies.save.wantedWatchId = task != null ? task.id : 0;
            watchWantedTask = task;
            Dispatch(TaskEvent.TASK_WATCHER_CHANGED);
        }

        /// <summary>
        /// Each argument is a tri-state switch: 1 turns that watcher flag on, 0 turns it off, and
        /// any other value, including the default -1, leaves it unchanged. Example:
        /// ChagedWatcher(day: 0) only sets useDayWatch to false. TASK_WATCHER_CHANGED is dispatched
        /// even when nothing changed.
        /// </summary>
        public void ChagedWatcher(int main=-1,int day=-1,int wanted=-1)
        {
            if (main == 1)
            {
                Proxies.save.useMainWatch = true;
            }
            else if (main == 0)
            {
                Proxies.save.useMainWatch = false;
            }
            if (day == 1)
            {
                Proxies.save.useDayWatch = true;
            }
            else if (day == 0)
            {
                Proxies.save.useDayWatch = false;
            }
            if (wanted == 1)
            {
                Proxies.save.useWantedWatch = true;
            }
            else if (wanted == 0)
            {
                Proxies.save.useWantedWatch = false;
            }
            Dispatch(TaskEvent.TASK_WATCHER_CHANGED);
        }

        /// <summary>
        /// Handles the TaskUpdate push in a fixed order. It reacts to the main task first, then
        /// drops the daily tasks listed in oldDailyTask and merges the daily, reward and
        /// achievement updates. Last, it refreshes the watchers and dispatches TASK_UPDATE.
        /// </summary>
        void ResultTaskUpdate(com.jallevia.events.Event e)
        {
            RecvEvent recv = e as RecvEvent;
            TaskUpdate param = recv.param as TaskUpdate;
            if (param.updateMainTask!=null)
            {
                // A main task that reaches status 2 is handled by its config type: type 5 is
                // submitted at once, type 4 goes to SaveEvent and any other type to TouchEvent,
                // all keyed by the task id.
                if (param.updateMainTask.status == 2)
                {
                    int type = TaskData.GetMainTask(param.updateMainTask.id).type;
                    if (type == TaskType.TYPE_5)
                    {
                        MainTaskSubmit();
                    }
                    else if (type == TaskType.TYPE_4)
                    {
                        Proxies.dialog.SaveEvent(1, new int[] { param.updateMainTask.id });
                    }
                    else
                    {
                        Proxies.dialog.TouchEvent(1, new int[] { param.updateMainTask.id });
                    }
                }
                // Assigned after MainTaskSubmit has only sent its request; ResultMainTaskSubmit
                // replaces this value when the reply arrives. Unlike Init, a status 3 task is
                // stored here.
                mainTask = param.updateMainTask;
            }
            // Only the first daily task with each listed id is removed; ids not present are
            // ignored.
            for (int i = 0; i < param.oldDailyTask.Count; i++)
            {
                int id = param.oldDailyTask[i];
                for (int j = 0; j < dailyTask.Count; j++)
                {
                    TaskInfo info = dailyTask[j];
                    if (info.id == id)
                    {
                        dailyTask.RemoveAt(j);
                        break;
                    }
                }
            }
            // The list is resorted only when some daily update has isNew set; an appended entry
            // without that flag stays at the end.
            if (UpdateList(param.updateDailyTask, dailyTask))
            {
                dailyTask.Sort(SortDaily);
            }
            // TASK_NEW_WANTED goes out after all three lists are merged but before RefreshWatcher,
            // so its listeners still see the previously shown tasks.
            bool hasNewWanted = UpdateList(param.updateRewardTask, rewardTask);
            UpdateList(param.updateAchievement, achievement);
            if (hasNewWanted)
            {
                Dispatch(TaskEvent.TASK_NEW_WANTED);
            }
            RefreshWatcher();
            Dispatch(TaskEvent.TASK_UPDATE);
        }

        /// <summary>
        /// Merges updates into taskList by id: a matching entry is replaced by the update object,
        /// otherwise the update is appended. The return value reports only whether any update has
        /// isNew set, whether it was added or replaced. Example: list [3, 5] with updates [3 (isNew
        /// false), 8 (isNew true)] gives [3', 5, 8] and true. If two updates share an id, the later
        /// one replaces the earlier.
        /// </summary>
        bool UpdateList(List<TaskInfo> updateTask, List<TaskInfo> taskList)
        {
            bool hasNew = false;
            for (int i = 0; i < updateTask.Count; i++)
            {
                TaskInfo updateInfo = updateTask[i];
                if (updateInfo.isNew)
                {
                    hasNew = true;
                }
                // Declared outside the loop, so j equal to taskList.Count afterwards means no id
                // matched.
                int j;
                for (j = 0; j < taskList.Count; j++)
                {
                    TaskInfo info = taskList[j];
                    if (updateInfo.id == info.id)
                    {
                        taskList[j] = updateInfo;
                        break;
                    }
                }
                //没有，添加
                if (j == taskList.Count)
                {
                    taskList.Add(updateInfo);
                }
            }
            return hasNew;
        }

        /// <summary>
        /// Replace-only counterpart of UpdateList: an id not already in taskList is ignored rather
        /// than appended.
        /// </summary>
        void UpdateTask(TaskInfo updateTask, List<TaskInfo> taskList)
        {
            for (int i = 0; i < taskList.Count; i++)
            {
                if (taskList[i].id == updateTask.id)
                {
                    taskList[i] = updateTask;
                    break;
                }
            }
        }

        /// <summary>
        /// 主线提交
        /// </summary>
        public void MainTaskSubmit()
        {
            // The request carries no task id; the result handler takes the submitted and next main
            // task from the reply.
            conn.Fetch(CMD.MainTaskSubmit, ResultMainTaskSubmit, new messages.up.MainTaskSubmit());
        }

        /// <summary>
        /// Runs only when Errors.CheckOk accepts the reply. It moves mainTask to the next task,
        /// appends newly opened city ids to the player data, applies and shows the award, and
        /// dispatches TASK_UPDATE without calling RefreshWatcher.
        /// </summary>
        void ResultMainTaskSubmit(RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                Proxies.sound.ShowSound("提交任务");
                messages.down.MainTaskSubmit param = recv.param as messages.down.MainTaskSubmit;
                if (param.nextMainTask == null || param.nextMainTask.status == 3)
                {
                    mainTask = null;
                }
                else
                {
                    mainTask = param.nextMainTask;
                   
                }
                // Uses updateMainTask, the task just submitted, not the next one.
                Proxies.dialog.TouchEvent(10, new int[] { param.updateMainTask.id });
                for (int i = 0; i < param.openCities.Count; i++)
                {
                    int id = param.openCities[i];
                    Proxies.player.vo.openCities.Add(id);
                }
                AwardVo awardVo = Proxies.player.UpdateAssets(param);
                Proxies.ani.ShowAward(awardVo);
                Dispatch(TaskEvent.TASK_UPDATE);
            }
        }

        /// <summary>
        /// 日常提交
        /// </summary>
        public void DailyTaskSubmit(int id)
        {
            messages.up.DailyTaskSubmit param = new messages.up.DailyTaskSubmit();
            param.id = id;
            conn.Fetch(CMD.DailyTaskSubmit, ResultDailyTaskSubmit, param);
        }

        /// <summary>
        /// Removes the first daily task whose id matches the reply's updateDailyTask, then
        /// refreshes the shown task so a removed watcher is replaced; RefreshWatcher runs again
        /// after the award is applied.
        /// </summary>
        void ResultDailyTaskSubmit(RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                Proxies.sound.ShowSound("提交任务");
                messages.down.DailyTaskSubmit param = recv.param as messages.down.DailyTaskSubmit;
                for (int i = 0; i < dailyTask.Count; i++)
                {
                    if (dailyTask[i].id == param.updateDailyTask.id)
                    {
                        dailyTask.RemoveAt(i);
                        break;
                    }
                }
                RefreshWatcher();
                AwardVo awardVo = Proxies.player.UpdateAssets(param);
                Proxies.ani.ShowAward(awardVo);
                RefreshWatcher();
                Dispatch(TaskEvent.TASK_UPDATE);
            }
        }

        /// <summary>
        /// 传闻令提交
        /// </summary>
        public void RewardTaskSubmit(int id)
        {
            messages.up.RewardTaskSubmit param = new messages.up.RewardTaskSubmit();
            param.id = id;
            conn.Fetch(CMD.RewardTaskSubmit, ResultRewardTaskSubmit, param);
        }

        /// <summary>
        /// Same flow as the daily reply, applied to the reward list, with one RefreshWatcher call
        /// before the award is applied.
        /// </summary>
        void ResultRewardTaskSubmit(RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                Proxies.sound.ShowSound("提交任务");
                messages.down.RewardTaskSubmit param = recv.param as messages.down.RewardTaskSubmit;
                for (int i = 0; i < rewardTask.Count; i++)
                {
                    if (rewardTask[i].id == param.updateRewardTask.id)
                    {
                        rewardTask.RemoveAt(i);
                        break;
                    }
                }
                RefreshWatcher();
                AwardVo awardVo = Proxies.player.UpdateAssets(param);
                Proxies.ani.ShowAward(awardVo);
                Dispatch(TaskEvent.TASK_UPDATE);
            }
        }

        /// <summary>
        /// 成就提交
        /// </summary>
        public void AchievementSubmit(int id)
        {
            messages.up.AchievementSubmit param = new messages.up.AchievementSubmit();
            param.id = id;
            conn.Fetch(CMD.AchievementSubmit, ResultAchievementSubmit, param);
        }

        /// <summary>
        /// Achievements stay in the list: the entry is replaced with the updated copy from the
        /// reply, and no sound or watcher refresh happens.
        /// </summary>
        void ResultAchievementSubmit(RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                messages.down.AchievementSubmit param = recv.param as messages.down.AchievementSubmit;
                UpdateTask(param.updateAchievement, achievement);
                AwardVo awardVo = Proxies.player.UpdateAssets(param);
                Proxies.ani.ShowAward(awardVo);
                Dispatch(TaskEvent.TASK_UPDATE);
            }
        }

        /// <summary>
        /// Holds one pending callback. A second RewardTaskChange before the first reply overwrites
        /// it, and it runs only on a successful reply, after which it is cleared.
        /// </summary>
        System.Action rewardTaskChangeDone;

        /// <summary>
        /// 悬赏令更换
        /// </summary>
        public void RewardTaskChange(int id, System.Action done, bool isForced = false)
        {
            rewardTaskChangeDone = done;
            messages.up.RewardTaskChange param = new messages.up.RewardTaskChange();
            param.isForced = isForced;
            param.id = id;
            conn.Fetch(CMD.RewardTaskChange, ResultRewardTaskChange, param);
        }

        /// <summary>
        /// Replaces the first reward task with oldId by the reply's task; if no task has oldId,
        /// nothing is replaced or added. isRewardChanged is copied to the player data.
        /// </summary>
        void ResultRewardTaskChange(RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                messages.down.RewardTaskChange param = recv.param as messages.down.RewardTaskChange;
                // isNew is false while ChangeWantedWatcher dispatches TASK_WATCHER_CHANGED and is
                // set true afterwards, before TaskNew.Show and the callback run.
                param.updateRewardTask.isNew = false;
                Proxies.player.vo.isRewardChanged = param.isRewardChanged;
                for (int i = 0; i < rewardTask.Count; i++)
                {
                    if (rewardTask[i].id == param.oldId)
                    {
                        rewardTask[i] = param.updateRewardTask;
                        break;
                    }
                }
                // The watcher moves to the new task if either the saved id or the currently shown
                // task referred to the replaced one.
                if (Proxies.save.wantedWatchId == param.oldId
                    || (watchWantedTask != null && watchWantedTask.id == param.oldId))
                {
                    ChangeWantedWatcher(param.updateRewardTask);
                }
                param.updateRewardTask.isNew = true;
                task.TaskNew.Show(null);
                AwardVo awardVo = Proxies.player.UpdateAssets(param);
                Proxies.ani.ShowAward(awardVo);
                rewardTaskChangeDone();
                rewardTaskChangeDone = null;
            }
        }

        /// <summary>
        /// 任务提交
        /// </summary>
        public TaskInfo GetDoneTask(List<TaskInfo> list)
        {
            // Returns the first task in status 2, or null for an empty list or when no task is in
            // that status.
            if (list.Count == 0)
            {
                return null;
            }
            for (int i = 0; i < list.Count; i++)
            {
                TaskInfo temp = list[i];
                if (temp.status == 2)
                {
                    return temp;
                }
            }
            return null;
        }

        /// <summary>
        /// Fills baseStr's format placeholders from the task config's param array, the player's
        /// progress info.num and, for some types, names looked up by id. Types without a case
        /// return baseStr unchanged, and a case that reads param[1] needs at least two params.
        /// </summary>
        public string GetIntro(TaskInfo info,protobufdata.Param.Task data, string baseStr)
        {
            switch (data.type)
            {
                case TaskType.TYPE_1:
                    Param.City city = CityData.GetCityById(data.param[0]);
                    return string.Format(baseStr, city.name);
                case TaskType.TYPE_23:
                case TaskType.TYPE_24:
                    return string.Format(baseStr, data.param[0]);
                case TaskType.TYPE_5:
                    Param.Goods goods = GoodsData.GetGoodsById(data.param[0]);
                    return string.Format(baseStr, goods.name);
                case TaskType.TYPE_6:
                case TaskType.TYPE_21:
                case TaskType.TYPE_25:
                    return string.Format(baseStr, data.param[0], GetP(info.num, data.param[0]));
                case TaskType.TYPE_7:
                    return string.Format(baseStr, data.param[0], GetP(Proxies.player.vo.roleLevel, data.param[0]));
                case TaskType.TYPE_8:
                    Param.Ship ship = ShipData.GetShipById(data.param[0]);
                    return string.Format(baseStr, data.param[1], ship.name, GetP(info.num, data.param[1]));
                case TaskType.TYPE_3:
                case TaskType.TYPE_9:
                case TaskType.TYPE_10:
                case TaskType.TYPE_11:
                case TaskType.TYPE_12:
                case TaskType.TYPE_13:
                case TaskType.TYPE_17:
                    // Remaining count, clamped at zero. Example: param[0] 10 and num 4 give {0}=10
                    // and {1}=6; num 12 gives {1}=0.
                    int numR = data.param[0] - info.num;
                    if (numR < 0)
                    {
                        numR = 0;
                    }
                    return string.Format(baseStr, data.param[0], numR);
                case TaskType.TYPE_14:
                case TaskType.TYPE_15:
                    Param.Fuben fuben = FubenData.GetFuben(data.param[0]);
                    string s;
                    // An unknown fuben id fills {0} with an empty string instead of failing.
                    if(fuben!=null)
                    {
                        s = fuben.name;
                    }
                    else
                    {
                        s = string.Empty;
                    }
                    return string.Format(baseStr, s, data.param[1], GetP(info.num, data.param[1]));
                case TaskType.TYPE_18:
                case TaskType.TYPE_19:
                    return string.Format(baseStr, data.param[0], GetP(info.num, data.param[0]));
                case TaskType.TYPE_20:
                    return string.Format(baseStr, QualityType.GetQualityStr(data.param[0], true));
                case TaskType.TYPE_22:
                    return string.Format(baseStr, data.param[1]);
                case TaskType.TYPE_29:
                    // Type 29 passes param[0] - info.num without clamping, so the value can be
                    // negative.
                    return string.Format(baseStr, data.param[0],data.param[0]-info.num);
                default:
                    return baseStr;
            }
        }

        /// <summary>
        /// Progress percentage, floored and capped at 100. Example: num 3 and param 8 give 300 / 8
        /// = 37.5, so 37; num 9 gives 112, which is capped to 100.
        /// </summary>
        int GetP(int num,int param)
        {
            int p = Mathf.FloorToInt((float)num * 100 / param);
            if (p > 100)
            {
                p = 100;
            }
            return p;
        }

        /// <summary>
        /// Reports whether Guide has navigation for this task type; every type in guideType has a
        /// case in Guide.
        /// </summary>
        public bool CanGuide(int type)
        {
            return guideType.Contains(type);
        }

        /// <summary>
        /// Sends the player toward where the task can be done, either by moving on the map or by
        /// opening a menu.
        /// </summary>
        public void Guide(protobufdata.Param.Task data)
        {
            switch (data.type)
            {
                case TaskType.TYPE_1:
                    Param.City city = CityData.GetCityById(data.param[0]);
                    Proxies.map.GoTargetCity(city);
                    break;
                case TaskType.TYPE_2:
                    Proxies.map.GoTargetPoint(data.param[0], data.param[1], data.param[2]);
                    break;
                case TaskType.TYPE_3:
                case TaskType.TYPE_6:
                case TaskType.TYPE_7:
                    Proxies.menu.ShowBusiness();
                    break;
                case TaskType.TYPE_5:
                    // Type 5 goes to the city that CityData links to the goods id in param[0].
                    int cityId = CityData.GetCityByGoods(data.param[0]);
                    city = CityData.GetCityById(cityId);
                    Proxies.map.GoTargetCity(city);
                    break;
                case TaskType.TYPE_8:
                    Proxies.menu.ShowFactory();
                    break;
                case TaskType.TYPE_9:
                case TaskType.TYPE_28:
                    Proxies.menu.ShowHire();
                    break;
                case TaskType.TYPE_10:
                case TaskType.TYPE_14:
                    Proxies.menu.ShowFuben();
                    break;
                case TaskType.TYPE_12:
                case TaskType.TYPE_16:
                    // Goes to the first road-entry city whose camp matches the player's current
                    // zone scene id; if none matches, nothing happens.
                    for (int i = 0; i < CityData.cityList.Count; i++)
                    {
                        Param.City smallCity = CityData.cityList[i];
                        if (smallCity.is_entry == CityEntry.ROAD 
                            && smallCity.campid == Proxies.player.vo.zone.sceneid)
                        {
                            Proxies.map.GoTargetCity(smallCity);
                            break;
                        }
                    }
                    break;
                case TaskType.TYPE_29:
                    Proxies.menu.ShowDare();
                    break;
            }
        }
    }
}
