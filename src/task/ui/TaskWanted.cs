/*
 * Shows the player's reward tasks one per page, from managers.Proxies.task.rewardTask, using a
 * PageUI shared with its owner. pageNum remembers the page between Show calls and is clamped when
 * the list gets shorter. ShowTask always reads the current page number from the pager, so the
 * pager has to be updated before it runs. Refresh first asks for confirmation, then requests a
 * task change whose callback runs Show(true) again so the page is rebuilt from the updated list.
 * The toggle sets or clears the wanted-task watcher.
 */
using static framework.gui.MonoWapper;
using framwork.cc;
using managers;
using messages.down;
using static protobufdata.Param;
using System.Collections.Generic;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;

namespace task.ui
{
    public class TaskWanted : UIItem
    {
        private PageUI page;
        /// <summary>
        /// Page number counting from 1; ShowTask copies it back from page.pagenum so it survives
        /// hiding and showing the panel.
        /// </summary>
        private int pageNum = 1;
        private TaskAwardUI awardUI = new TaskAwardUI();
        private component.ToggleX toggleSelf;
        private Text noneTxt;
        private List<uihandler.Icon> iconList;
        private XButton btn0, btn1;
        private Image face;
        private Text bonusTxt;
        private Text introTxt;
        private Text nameTxt;

        private protobufdata.Param.Task data;

        private Transform doneSp;
        private TaskInfo info;

        public TaskWanted(Transform v, PageUI pageUI, Text noneTxt) : base(v)
        {
            this.page = pageUI;
            this.noneTxt = noneTxt;
            doneSp = Find("doneSp");
            GetChild<Text>("t1").text = C.c("任务奖励");

            // The slot count is fixed at two, so iconGroup and iconTxtGroup each need at least two
            // children.
            int num = 2;
            iconList = new List<uihandler.Icon>(num);   
            Transform iconGroup = Find("iconGroup");
            Transform faceGroup = Find("faceGroup");
            Transform iconTxtGroup = Find("iconTxtGroup");
            for (int i = 0; i < num; i++)
            {
                uihandler.Icon icon = new uihandler.Icon(iconGroup.GetChild(i), 100, 100, iconTxtGroup.GetChild(i), faceGroup);
                iconList.Add(icon);
            }
            introTxt = GetChild<Text>("introTxt");
            bonusTxt = GetChild<Text>("bonusTxt");
            nameTxt = GetChild<Text>("nameTxt");
            face = GetChild<Image>("face");
            btn0 = new XButton(Find("btn0"), C.c("立即前往"), ClickBtn0, Find("btn0Txt"));
            btn1 = new XButton(Find("btn1"), C.c("领取奖励"), ClickBtn1, Find("btn1Txt"));
            toggleSelf = GetChild<component.ToggleX>("toggle");
            toggleSelf.SetAction(ToggleChanged);
            GetChild<Button>("refreshBtn").onClick.AddListener(ClickRefresh);
        }

        private void ClickRefresh()
        {
            // When isRewardChanged is set, the player gets a prompt that costs coins, priced by
            // RewardTaskCost; otherwise a plain confirmation appears. The two paths send false and
            // true as the last argument of RewardTaskChange.
            if (managers.Proxies.player.vo.isRewardChanged)
            {
                uihandler.MoneyAlert.Show(C.c("每日只能更换一个悬赏任务, 是否使用金币强制刷新?"), OkRefresh1, null, C.c("刷新"), managers.data.VariableData.RewardTaskCost(), 3, null, LayerDistance.Lv10,true);
            }
            else
            {
                uihandler.Alert.Show(C.c("放弃当前任务,获取一个新的悬赏任务, 确定吗？"), OkRefresh, null, null, null, LayerDistance.Lv10);
            }
        }

        private void OkRefresh()
        {
            managers.Proxies.task.RewardTaskChange(data.id, ChangeDone, false);
        }

        private void OkRefresh1()
        {
            managers.Proxies.task.RewardTaskChange(data.id, ChangeDone, true);
        }

        /// <summary>
        /// Re-running Show repeats the clamp and page rebuild against the list as it is after the
        /// change.
        /// </summary>
        private void ChangeDone()
        {
            Show(true);
        }

        private void ToggleChanged(bool bl)
        {
            managers.Proxies.task.ChangeWantedWatcher(bl ? info : null);
        }

        private void ClickBtn0()
        {
            managers.Proxies.task.Guide(data);
        }

        private void ClickBtn1()
        {
            managers.Proxies.task.RewardTaskSubmit(data.id);
        }

        public void Show(bool bl)
        {
            if (bl)
            {
                if (managers.Proxies.task.rewardTask.Count > 0)
                {
                    gameObject.SetActive(true);
                    // For example, if the player was on page 3 and only 2 tasks remain, pageNum
                    // becomes 2 before the pager is updated.
                    if (pageNum > managers.Proxies.task.rewardTask.Count)
                    {
                        pageNum = managers.Proxies.task.rewardTask.Count;
                    }
                    page.UpdatePage(pageNum, managers.Proxies.task.rewardTask.Count, 1);
                    // The pager callbacks are assigned again on every Show, so these handlers are
                    // the ones in place while this panel is showing.
                    page.nextFunc = NextFunc;
                    page.prevFunc = PrevFunc;
                    ShowTask();
                }
                else
                {
                    gameObject.SetActive(false);
                    noneTxt.gameObject.SetActive(true);
                    noneTxt.text = C.c("你已经完成所有任务，明天再来看看吧！");
                    page.UpdatePage(1, 1, 1);
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        private void ShowTask()
        {
            pageNum = page.pagenum;
            // pagenum counts from 1, so page 1 shows rewardTask[0].
            info = managers.Proxies.task.rewardTask[page.pagenum - 1];
            toggleSelf.Select(managers.Proxies.save.wantedWatchId == info.id);
            // In this panel only status 2 shows the done mark.
            doneSp.gameObject.SetActive(info.status == 2);
            data = managers.data.TaskData.GetWantedTask(info.id);
            introTxt.text = managers.Proxies.task.GetIntro(info, data, data.intro);
            nameTxt.text = managers.Proxies.task.GetIntro(info, data, data.name);
            awardUI.Show(data, iconList);
            face.sprite = managers.Proxies.res.GetRes(data.resid);
            // A positive money value is shown with a "$" prefix; otherwise feiqian is shown with
            // "G", even when it is zero. For example, money 0 and feiqian 50 give "G50".
            if (data.money > 0)
            {
                bonusTxt.text = "$" + data.money;
            }
            else
            {
                bonusTxt.text = "G" + data.feiqian;
            }
            // The go button depends only on the task type, while the claim button needs status 2.
            btn0.SetActive(managers.Proxies.task.CanGuide(data.type));
            btn1.SetActive(info.status == 2);
        }

        private void PrevFunc()
        {
            // Moves back one page, refreshes the pager with the same page count, then redraws;
            // ShowTask stores the new number in pageNum.
            page.pagenum--;
            page.UpdatePage(page.pagenum, page.pagecount, 1);
            ShowTask();
        }

        private void NextFunc()
        {
            // Moves forward one page in the same way as PrevFunc.
            page.pagenum++;
            page.UpdatePage(page.pagenum, page.pagecount, 1);
            ShowTask();
        }

    }
}
