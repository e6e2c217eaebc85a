/*
 * Queues short floating text lines and releases them on the animation canvas, one per second.
 * ShowAni appends to the queue. If the 1000 ms XTimer is not running, ShowAni starts it and shows
 * the first entry at once. Each tick shows the next entry, and an empty queue stops the timer so a
 * later ShowAni restarts it. Each PropAniItem clones the preloaded prefab, colours the text by
 * type, rises 200 units over 3 seconds at constant speed, then destroys itself and calls back to
 * lower currItemNum.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using framework;
using framework.utils;
using managers;
using UnityEngine;
using UnityEngine.UI;

namespace ani
{
    public class PropAni
    {
        readonly List<PropItem> aniList;
        XTimer timer;
        GameObject baseObj;
        int currItemNum;

        public PropAni()
        {
            aniList = new List<PropItem>();
            baseObj = Proxies.res.Load("Prefabs/ani/PropAni") as GameObject;
        }

        public void ShowAni(List<PropItem> list)
        {
            aniList.AddRange(list);

            // An empty list changes nothing and does not start the timer.
            if (list.Count > 0)
            {
                // The timer is created on the first non-empty call and reused after that.
                if (timer == null)
                {
                    timer = new XTimer(Core.mono, 1000, OnTimer);
                }
                // While the timer runs, new entries just wait in the queue for later ticks.
                if (!timer.isRunning)
                {
                    timer.Start();
                    Ani();
                }
            }
        }

        void Ani()
        {
            GameObject canvas = Core.aniCanvas.gameObject;

            if (aniList.Count > 0)
            {
                new PropAniItem(aniList[0], baseObj, canvas, ItemDone);
                // Counts the items on screen; ItemDone lowers it when one finishes.
                currItemNum++;
                aniList.RemoveAt(0);
            }
            else
            {
                timer.Stop();
            }
        }


        void ItemDone()
        {
            currItemNum--;
        }
        void OnTimer()
        {
            Ani();
        }
    }

public class PropItem
{
    public PropAniType type;
    public string intro;
}

internal class PropAniItem
{
    readonly Action doneFunc;
    readonly GameObject ani;
    const float totalTime = 3;

    public PropAniItem(PropItem propItem, GameObject baseObj, GameObject canvas, Action doneFunc)
    {
        this.doneFunc = doneFunc;

        ani = GameObject.Instantiate(baseObj);
        RectTransform rect = ani.GetComponent<RectTransform>();
        rect.SetParent(canvas.transform);
        rect.localScale = new Vector3(1, 1, 1);
        rect.localPosition = new Vector3(0, 0, 0);
        // Every line starts at the same anchored point, (300, -158).
        rect.anchoredPosition = new Vector2(300, -158);


        string text = propItem.intro;
        // Type1 is light gray, Type2 yellow and Type3 green; any other type leaves the text
        // uncoloured.
        switch (propItem.type)
        {
            case PropAniType.Type1:
                text = framework.utils.Style.SetColor(text, "#DDDDDDFF");
                break;
            case PropAniType.Type2:
                text =framework.utils.Style.SetColor(text, "#FFEB64FF");
                break;
            case PropAniType.Type3:
                text = framework.utils.Style.SetColor(text, "#82E600FF");
                break;
        }


        ani.GetComponent<Text>().text = text;

        // The target is 200 above the start, e.g. from y -158 it ends at 42.
        var t= rect.DOAnchorPosY(rect.anchoredPosition.y + 200, totalTime);
        t.SetEase(Ease.Linear);
        t.OnComplete(AniDone);
    }

    void AniDone()
    {
        // The object is destroyed first, then the owner is told.
        GameObject.Destroy(ani);
        doneFunc();
    }
}
}
