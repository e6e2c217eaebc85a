/*
 * Plays a popup for reward tasks flagged new, two at a time. Show collects these tasks and clears
 * their flags, then builds the view only if any were found; otherwise it calls done at once. On
 * activation the popup shows the first pair. Each click moves to the next pair, and once the list
 * runs out the object is destroyed and done is called. TaskNewItem fills one card from the
 * wanted-task table and reveals it when its timer fires.
 */
using framework.gui;
using framework.utils;
using framwork.cc;
using messages.down;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using utils;

namespace task
{
    public class TaskNew : MonoWapper, IPointerClickHandler
    {
        private List<TaskNewItem> itemList;
        private List<TaskInfo> taskList;
        private int idx;
        private Delay delay;
        private Action done;

        public TaskNew()
        {
        }
        public static void Show(Action done = null)
        {
            // Flags are cleared as tasks are collected, so each new task shows in at most one
            // popup.
            List<TaskInfo> list = new List<TaskInfo>(managers.Proxies.task.rewardTask.Count);
            for (int i = 0; i < managers.Proxies.task.rewardTask.Count; i++)
            {
                TaskInfo task = managers.Proxies.task.rewardTask[i];
                if (task.isNew)
                {
                    list.Add(task);
                    task.isNew = false;
                }
            }
            if (list.Count > 0)
            {
                GameObject go = GetView("module/tasknew", framework.Core.uiCanvas.transform);
                TaskNew ani = go.AddComponent<TaskNew>();
                // The popup's list and callback are set right after the component is added.
                ani.taskList = list;
                ani.done = done;
            }
            else if (done != null)
            {
                done();
            }
            
        }


        protected override void InitStart()
        {
            itemList = new List<TaskNewItem>(2);
            TaskNewItem next;
            next = new TaskNewItem(Find("task0"));
            itemList.Add(next);
            next = new TaskNewItem(Find("task1"));
            itemList.Add(next);

            // The timer helper is created once here and reused by every ShowAni call.
            delay = new Delay(gameObject.AddComponent<MonoFrameObject>());
        }

        protected override void OnActive()
        {
            // Each activation restarts from the first task and plays the sound once.
            idx = 0;
            Trun();

            managers.Proxies.sound.ShowSound("获得悬赏任务");
        }

        private void Trun()
        {
            // Shows the slice starting at idx and advances idx by two. With three tasks, the popup
            // shows tasks 0 and 1, then task 2, and the next click closes it.
            if (idx < taskList.Count)
            {
                ShowAni(taskList.GetRangeList(idx, 2));
                idx += 2;
            }
            else
            {
                UnityEngine.Object.Destroy(gameObject);
                if (done != null)
                {
                    done();
                }
            }
            
        }

        private void ShowAni(List<TaskInfo> list)
        {
            TaskNewItem item;
            // Both cards are hidden first. A filled card reappears after a staggered delay of 0.1
            // for the first and 0.3 for the second, and an unused card stays hidden.
            for (int i = 0; i < itemList.Count; i++)
            {
                item = itemList[i];
                item.transform.gameObject.SetActive(false);
                if (list.Count > i)
                {
                    item.Show(list[i]);
                    delay.SetTimeOut(item.Shine, (i * 0.2f + 0.1f));
                }
            }

            item = itemList[0];
            // A single card is centered at x 0. With two cards, the first moves to x -250, and the
            // second keeps its own layout position.
            if (list.Count == 1)
            {
                item.rect.anchoredPosition = new Vector2(0, item.rect.anchoredPosition.y);
            }
            else
            {
                item.rect.anchoredPosition = new Vector2(-250, item.rect.anchoredPosition.y);
            }
        }

        /// <summary>
        /// Any click on the popup advances to the next pair or closes it.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            Trun();
        }
    }

    class TaskNewItem
    {
        public Transform transform;
        public RectTransform rect;
        private Image face;
        private Text introTxt;
        private Text bonusTxt;

        public TaskNewItem(Transform transform)
        {
            this.transform = transform;
            rect = transform.GetComponent<RectTransform>();
            face = transform.Find("face").GetComponent<Image>();
            introTxt = transform.Find("introTxt").GetComponent<Text>();
            bonusTxt = transform.Find("bonusTxt").GetComponent<Text>();
        }

        /// <summary>
        /// Reads the wanted-task record by id. The bonus shows money with a $ prefix when it is
        /// positive, and feiqian with a G prefix otherwise.
        /// </summary>
        public void Show(TaskInfo info)
        {
            protobufdata.Param.Task task = managers.data.TaskData.GetWantedTask(info.id);
            introTxt.text = managers.Proxies.task.GetIntro(info, task, task.intro);
            face.sprite = managers.Proxies.res.GetRes(task.resid); 
            if (task.money > 0)
            {
                bonusTxt.text = "$" + task.money;
            }
            else
            {
                bonusTxt.text = "G" + task.feiqian;
            }

        }
        /// <summary>
        /// Called by the timer. It only activates the card, which Show has already filled.
        /// </summary>
        public void Shine()
        {
            transform.gameObject.SetActive(true);

        }
    }
}
