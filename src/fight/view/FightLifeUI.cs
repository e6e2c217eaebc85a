/*
 * Shows a floating health bar built from a prefab that stays hidden until needed. SetLife sizes
 * the background and bar at once and stores the full width W. SetProgress then tweens the bar
 * toward a new value and hides the whole bar when the tween finishes, so SetLife must run first
 * for W to be set.
 */
using System;
using DG.Tweening;
using UnityEngine;
using managers;
namespace fight.view
{
    public class FightLifeUI : uihandler.UIItem
    {
        public FightLifeUI() : base(GetObj())
        {
            gameObject.name = "UI";
            bgRect = Find("bg").GetComponent<RectTransform>();
            barRect = Find("bg/bar").GetComponent<RectTransform>();
            gameObject.SetActive(false);
        }
        float H = 20;
        float W;
        RectTransform barRect;
        RectTransform bgRect;
        public void SetLife(float width, int life, int lifemax)
        {
            // Width is scaled by 100 into UI units; for example, width 1.5 with life 30 of 60
            // gives W 150 and a bar of 75.
            W = width * 100;
            var txt = (float)life / lifemax * W;
            barRect.sizeDelta = new Vector2(txt, H);
            bgRect.sizeDelta = new Vector2(W, H);
        }
        public static Transform GetObj()
        {
            var res = Proxies.res.Load("View/Fight/Prefabs/fightLife");
            var moba = UnityEngine.Object.Instantiate(res) as GameObject;
            return moba.transform;
        }
        public void SetProgress(int life, int lifemax)
        {
            var value = (float)life / lifemax * W;
            var tweener = barRect.DOSizeDelta(new Vector2(value, H), 1.2f);
            tweener.OnComplete(Done);
            gameObject.SetActive(true);
        }
        void Done()
        {
            gameObject.SetActive(false);
        }
        public void Clear()
        {
            
        }
    }
}
