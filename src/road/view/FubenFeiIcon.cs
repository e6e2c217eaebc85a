/*
 * Drives one slot of the reward bar. ShowBooty stores the reward and shows its item and count.
 * ShowFei clones the slot onto the animation canvas and flies the clone to the slot over 0.8
 * seconds. During the flight the slot shows the reward count minus the given count, and when the
 * flight ends the full count returns and the clone is destroyed. ShowBooty must be called first,
 * since ShowFei and Ani1 read booty and item.
 */
using framework;
using DG.Tweening;
using managers;
using messages.down;
using uihandler;
using UnityEngine;
namespace road.view
{
    /// <summary>
    /// 副本底部掉出奖励飞的效果icon
    /// </summary>
    public class FubenFeiIcon
    {
        //固定的
        Icon icon;
        //临时用于飞的
        Icon fei;
        public Booty booty;
        UpdateItem item;
        GameObject feiAni;

        public FubenFeiIcon(Icon icon)
        {
            this.icon = icon;
        }

        public void ShowBooty(Booty booty)
        {
            this.booty = booty;
            item = new UpdateItem();
            item.itemsn = booty.itemsn;
            icon.ShowData(item);
            ShowIntro(booty.count);
        }

        /// <summary>
        /// Zero or negative counts leave the current count text as it is.
        /// </summary>
        private void ShowIntro(int count)
        {
            if(count >0)
            {
                icon.ShowIntro(count);
            }
        }

        //显示将被销毁的
        public void ShowFei(Booty nowBooty)
        {
            // The clone starts 200 units above the animation canvas origin.
            feiAni = GameObject.Instantiate(icon.gameObject, Core.aniCanvas.transform) as GameObject;

            feiAni.transform.localPosition = new Vector3(0, 200, 0);
            feiAni.gameObject.name = "我飞";
            Debug.Log(feiAni.gameObject.transform);
       
            //显示头像框
            GameObject face = GameObject.Instantiate(icon.faceObj, feiAni.transform, false) as GameObject;
            face.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);

            //执行移动动画
            Vector3 target = icon.transform.position;
            // Keeps the clone's own depth so only x and y are animated.
            target.z = feiAni.transform.position.z;
            var tw = feiAni.transform.DOMove(target, 0.8f);
            GameObject ani = feiAni;
            // The captured clone is written back before Ani1, so the clone from this call is
            // destroyed even if another ShowFei call has replaced the field since.
            tw.OnComplete(() => { feiAni = ani; Ani1(); });
            //计算数量显示
            if (booty.count - nowBooty.count <= 0)
            {
                icon.ShowNone();
            }
            else
            {
                ShowIntro(booty.count - nowBooty.count);
            }
        }

        /// <summary>
        /// Restores the full reward count once the flight has finished.
        /// </summary>
        private void Ani1()
        {
            icon.ShowData(item);
            ShowIntro(booty.count);
            GameObject.Destroy(feiAni.gameObject);

        }

    }
}
