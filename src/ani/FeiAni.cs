/*
 * Flies a list of item icons from the centre of the animation canvas to the bottom bar's depot
 * position, starting one item every 0.2 seconds. FeiAni only schedules the items. Each FeiAniItem
 * builds its quality frame and face images when its timer fires, moves to the target in 0.5 s,
 * then fades and shrinks for 0.5 s and destroys itself.
 */
using DG.Tweening;
using framework;
using framework.utils;
using managers;
using managers.data;
using mainui.ui;
using static protobufdata.Param;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ani
{
    //飞翔到底部背包
    public class FeiAni
    {
        /// <summary>
        /// Item i starts at SPACE_TIME * i, e.g. the third item (i = 2) starts after 0.4 s.
        /// </summary>
        const float SPACE_TIME = 0.2f;
        public FeiAni(List<Item> items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                Item item = items[i];
                // The target is read when the item is scheduled, not when its flight begins.
                Vector3 pos = MainBottomUI.instance.GetDepotPos();
                FeiAniItem feiAniItem = new FeiAniItem(item, pos);
                Core.delay.SetTimeOut(feiAniItem.Ani, SPACE_TIME * i);
            }
        }
    }
    class FeiAniItem
    {
        GameObject gameObject;
        Image img;
        Image face;
        Vector3 endPos;
        Item item;
        public FeiAniItem(Item item, Vector3 pos)
        {
            endPos = pos;
            this.item = item;
        }
        public void Ani()
        {
            // The objects are created only when the timeout fires, so nothing is visible before
            // the item's turn.
            gameObject = new GameObject("feifei");

            
            gameObject.transform.SetParent(Core.aniCanvas.transform);
            gameObject.transform.localScale = new Vector3(1, 1, 1);
            gameObject.transform.localPosition = new Vector3(0, 0, 0);


            img = gameObject.AddComponent<Image>();
            // The frame sprite is picked from the quality-frame atlas by the item's quality.
            img.sprite = Proxies.res.LoadSprite("UI/图标品质框", ResidData.GetIconQ(item.quality));
            img.rectTransform.sizeDelta = new Vector2(110, 110);
            img.raycastTarget = false;


            var go = new GameObject("face");
            go.transform.SetParent(gameObject.transform);
            go.transform.localPosition = new Vector3(0, 0, 0);
            face = go.AddComponent<Image>();
            face.rectTransform.localScale = new Vector3(1, 1, 1);

            // The face image gets an instantiated copy of the item's resource sprite.
            face.sprite = GameObject.Instantiate(Proxies.res.GetRes(item.resid));
            face.rectTransform.sizeDelta = new Vector2(100, 100);
           

            var t = gameObject.transform.DOMove(endPos, 0.5f);
            t.OnComplete(Ani1);
          

        }
        void Ani1()
        {
            // Both images fade to alpha 0 while the frame shrinks to 0.8; the face is a child, so
            // it shrinks with the frame.
            img.DOColor(new Color(1.0f, 1.0f, 1.0f, 0.0f), 0.5f);
            face.DOColor(new Color(1.0f, 1.0f, 1.0f, 0.0f), 0.5f);
            // Only the scale tween's completion triggers cleanup; the fades share its 0.5 s
            // length.
            var t=img.transform.DOScale(0.8f, 0.5f);
            t.OnComplete(Ani2);
        }
        void Ani2()
        {
            // Destroying the root also removes the face child.
            GameObject.Destroy(gameObject);
        }
    }
}
