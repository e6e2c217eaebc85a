/*
 * Shows either the daily tasks or the achievements three at a time on fixed cards, with paging
 * through the shared PageUI. Each mode keeps its last page, which is restored when switching back
 * and clamped to the current page count. An empty list hides the view, shows the shared empty text
 * and resets the pager to one page.
 */
using framwork.cc;
using messages.down;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using uihandler;
using utils;

namespace task.ui
{
    public class TaskDay : UIItem
    {
        private List<TaskDayItem> itemList;
        private List<TaskInfo> taskList;
        private PageUI page;
        private Text noneTxt;
        private bool isDay;

        /// <summary>
        /// Last page shown in each mode, saved by ShowTask.
        /// </summary>
        int dayPageNum = 1;
        int pageNum = 1;

        public TaskDay(Transform v, PageUI pageUI, Text noneTxt) : base(v)
        {
            this.page = pageUI;
            this.noneTxt = noneTxt;

            Transform iconG = Find("iconGroup");
            Transform faceG = Find("faceGroup");
            Transform iconTxtG = Find("iconTxtGroup");
            int maxCell = 3;
            itemList = new List<TaskDayItem>(maxCell);
            
            // Card i takes the buttons and texts named with i and icon children 2i and 2i+1, so
            // each card has two reward icons. Card 2, for example, uses children 4 and 5.
            for (int i = 0; i < maxCell; i++)
            {
                int x2 = i * 2;
                int x2j1 = i * 2 + 1;
                TaskDayItem item = new TaskDayItem(
                    Find("btn" + i), 
                    Find("btnOk" + i), 
                    Find("btnTxt" + i), 
                    
                    iconG.GetChild(x2),
                    iconG.GetChild(x2j1), 
                    iconTxtG.GetChild(x2),
                    iconTxtG.GetChild(x2j1), 
                    faceG, 
                    Find("doneSp" + i), 
                    GetChild<component.ToggleX>("s" + i), 
                    Find("intro" + i));
                itemList.Add(item);
            }
        }

        /// <summary>
        /// Only hides the view. It becomes visible again through ShowList when a non-empty list is
        /// shown.
        /// </summary>
        public void Show(bool bl)
        {
            if (!bl)
            {
                gameObject.SetActive(false);
            }
        }

        public void ShowAchievement()
        {
            isDay = false;
            taskList = managers.Proxies.task.achievement;
            ShowList();
        }

        public void ShowDay()
        {
            isDay = true;
            taskList = managers.Proxies.task.dailyTask;
            ShowList();
        }

        private void ShowList()
        {
            if (taskList.Count == 0)
            {
                noneTxt.text = isDay?C.c("你已经完成所有任务，明天再来看看吧！") : C.c("你已经完成所有成就");
                noneTxt.gameObject.SetActive(true);
                gameObject.SetActive(false);
                page.UpdatePage(1, 1, 1);
            }
            else
            {
                gameObject.SetActive(true);
                int max = isDay ? dayPageNum : pageNum;
                // The page count rounds up: 7 tasks over 3 cards gives 3 pages, and a saved page
                // of 5 is clamped to 3.
                int pmax = Mathf.CeilToInt(taskList.Count * 1.0f / itemList.Count);
                if (max > pmax)
                {
                    max = pmax;
                }
                page.UpdatePage(max, pmax, 1);
                // The prev and next handlers are rebound on every non-empty show, because the same
                // page control is also handed to the main and wanted views.
                page.prevFunc = PrevFunc;
                page.nextFunc = NextFunc;
                ShowTask();
            }

        }

        private void ShowTask()
        {
            if (isDay)
            {
                dayPageNum = page.pagenum;
            }
            else
            {
                pageNum = page.pagenum;
            }
            
            // First task index of the current page: page 2 starts at task 3. Cards with no task in
            // the slice are closed.
            int idx = (page.pagenum - 1) * itemList.Count;
            List<TaskInfo> subList = taskList.GetRangeList(idx, itemList.Count);
            for (int i = 0; i < itemList.Count; i++)
            {
                TaskDayItem item = itemList[i];
                if (subList.Count > i)
                {
                    TaskInfo vo = subList[i];
                    item.Show(vo, isDay);
                }
                else
                {
                    item.Close();
                }
            }
        }

        /// <summary>
        /// Steps back one page, redraws the cards for it, then pushes the new number to the pager
        /// with the existing page count.
        /// </summary>
        private void PrevFunc()
        {
            page.pagenum--;
            ShowTask();
            page.UpdatePage(page.pagenum, page.pagecount, 1);
        }

        /// <summary>
        /// Steps forward one page, redraws the cards, then updates the pager with the new number
        /// and the existing page count.
        /// </summary>
        private void NextFunc()
        {
            page.pagenum++;
            ShowTask();
            page.UpdatePage(page.pagenum, page.pagecount, 1);
        }
    }
}
