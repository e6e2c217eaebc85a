/*
 * Shows the player's single current main task, read from managers.Proxies.task.mainTask. When that
 * is null the panel hides itself, writes a completion message into the shared noneTxt and resets
 * the pager to page 1 of 1. Otherwise ShowTask loads the definition, fills the name, intro and
 * rewards, and shows the go button for status 1 or the claim button for status 2. The go and claim
 * buttons send their requests through the task proxy.
 */
using static framework.gui.MonoWapper;
using framework.utils;
using framwork.cc;
using managers;
using messages.down;
using messages.up;
using static protobufdata.Param;
using System.Collections.Generic;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;

namespace task.ui
{

    public class TaskMain : UIItem
    {
        private PageUI page;
        private TaskAwardUI awardUI = new TaskAwardUI();
        private List<uihandler.Icon> iconList;
        private Text nameTxt, introTxt;
        private XButton btn0, btn1;
        private Text noneTxt;
        private protobufdata.Param.Task data;

        public TaskMain(Transform v, PageUI pageUI, Text noneTxt) : base(v)
        {
            this.page = pageUI;
            this.noneTxt = noneTxt;
            Transform iconGroup = Find("iconGroup");
            Transform faceGroup = Find("faceGroup");
            Transform iconTxtG = Find("iconTxtG");
            // One icon is made per child of iconGroup, and iconTxtG is read by the same index, so
            // it needs at least as many children.
            int num = iconGroup.childCount;
            iconList = new List<uihandler.Icon>(num);
            for (int i = 0; i < num; i++)
            {
                uihandler.Icon icon = new uihandler.Icon(iconGroup.GetChild(i), 100, 100, iconTxtG.GetChild(i), faceGroup);
                iconList.Add(icon);
            }
            nameTxt = GetChild<Text>("nameTxt");
            introTxt = GetChild<Text>("introTxt");
            btn0 = new XButton(Find("btn0"), C.c("立即前往"), ClickBtn0, Find("btn0Txt"));
            btn1 = new XButton(Find("btn1"), C.c("领取奖励"), ClickBtn1, Find("btn1Txt"));
            GetChild<Text>("t0").text = C.c("任务奖励");
        }

        private void ClickBtn0()
        {
            managers.Proxies.task.Guide(data);
        }

        private void ClickBtn1()
        {
            managers.Proxies.task.MainTaskSubmit();
        }

        /// <summary>
        /// Show(false) only hides this panel and leaves noneTxt and the pager as they are.
        /// </summary>
        public void Show(bool bl)
        {
            if (bl)
            {
                if (managers.Proxies.task.mainTask != null)
                {
                    gameObject.SetActive(true);
                    ShowTask();
                }
                else
                {
                    gameObject.SetActive(false);
                    noneTxt.gameObject.SetActive(true);
                    noneTxt.text = C.c("你已经完成所有任务");
                    // With no task there is nothing to page through, so the pager shows page 1 of
                    // 1.
                    page.UpdatePage(1, 1, 1);
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Callers have to make sure mainTask is not null; Show checks this before calling.
        /// Statuses other than 1 and 2 hide both buttons.
        /// </summary>
        private void ShowTask()
        {
            TaskInfo info = managers.Proxies.task.mainTask;
            data = managers.data.TaskData.GetMainTask(info.id);
            nameTxt.text = data.name;
            introTxt.text = managers.Proxies.task.GetIntro(info, data, data.intro);
            awardUI.Show(data, iconList);
            btn0.SetActive(info.status == 1);
            btn1.SetActive(info.status == 2);
        }
    }

}
