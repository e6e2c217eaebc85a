/*
 * Plays on-screen animations and chat notices for game events: level, VIP, skill and dare-level
 * increases, fight wins and losses, strengthening results, captain star upgrades, camp profit
 * results and item or currency awards. Init subscribes to the player's level and VIP changes and
 * to the server's CampProfitEnd message. Each handler turns its event data into a Show call or a
 * direct prefab spawn. Most Show methods go through GetAni, which instantiates a prefab under the
 * animation canvas and resets its transform, and then fill in text or sprites on children found by
 * path. ShowAward splits one AwardVo into floating PropItem entries and chat notices, and both
 * ShowPropAni overloads share one lazily created PropAni.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ani;
using com.jallevia.events;
using utils;
using TMPro;
using messages.down;
using fight;
using managers.vo;
using messages;
using framework.utils;
using framwork.cc;
using System.Timers;
using uihandler;
using protobufdata;
using framework.service;
using Event = com.jallevia.events.Event;

namespace managers
{
	public class AniProxy : framework.mvc.Model
	{
        /// <summary>
        /// Created on the first ShowPropAni call and reused after that, so every prop animation
        /// request goes through the same PropAni.
        /// </summary>
        private PropAni ani;

        public AniProxy()
		{
        }

        /// <summary>
        /// Must run before these events fire, or level, VIP and camp-profit animations never play.
        /// </summary>
        public void Init()
        {
            Proxies.player.AddEventListener("LEVEL_CHANGE", LvChanged);
            Proxies.player.AddEventListener(events.PlayerEvent.VIP_CHANGE, VipChanged);
            conn.AddEventListener(CMD.CampProfitEnd, ResultCampProfitEnd);
        }

        /// <summary>
        /// Assumes recv.param is a CampProfitEnd. A campid of 2 selects the "_0" sprite, and any
        /// other id, including unexpected ones, selects "_1".
        /// </summary>
        private void ResultCampProfitEnd(Event e)
        {
            service.events.RecvEvent recv = e as service.events.RecvEvent;
            CampProfitEnd info = recv.param as CampProfitEnd;
            string image;
            if (info.campid == 2)
            {
                image = "贸易战胜利_0";
            }
            else
            {
                image = "贸易战胜利_1";
            }
            // The prefab needs a child named "img" with an Image component; Find returns null
            // otherwise and the GetComponent call throws.
            GameObject go = GetAni("Prefabs/ani/贸易战", framework.Core.aniCanvas.gameObject.transform);
            Image img = go.transform.Find("img").GetComponent<Image>();
            img.sprite = Proxies.res.LoadSprite("UI/lang/贸易战胜利", image);
        }

        private void VipChanged(Event e)
        {
            // The event must be a PlayerEvent carrying both the previous and the current level.
            events.PlayerEvent pe = e as events.PlayerEvent;
            ShowVipUp(pe.lastLv, pe.currLv);
        }

        private void LvChanged(Event e)
        {
            events.PlayerEvent pe = e as events.PlayerEvent;
            ShowLvUp(pe.lastLv, pe.currLv);
        }

        /// <summary>
        /// The four Show*Up wrappers share one prefab and differ only in which title sprite from
        /// the same atlas is shown.
        /// </summary>
        public void ShowLvUp(int lastLv, int currLv)
        {
            ShowUp(lastLv, currLv, "特效字体_11");
        }

        public void ShowSkillUp(int lastLv, int currLv)
        {
            ShowUp(lastLv, currLv, "特效字体_14");
        }

        public void ShowVipUp(int lastLv, int currLv)
        {
            ShowUp(lastLv, currLv, "特效字体_23");
        }

        public void ShowDareUp(int lastLv, int currLv)
        {
            ShowUp(lastLv, currLv, "特效字体_24");
        }

        /// <summary>
        /// Fills the shared upgrade prefab: txt0 gets the old level, txt1 the new one, and the img
        /// child gets the sprite named by path. A lastLv of -1 blanks the old value, so ShowUp(-1,
        /// 5, ...) shows only 5.
        /// </summary>
        private void ShowUp(int lastLv, int currLv, string path)
        {
            GameObject go = GetAni("Prefabs/ani/贸易升级", framework.Core.aniCanvas.gameObject.transform);
            go.transform.Find("content/txt0").GetComponent<TextMeshProUGUI>().text = 
                lastLv == -1 ? string.Empty : lastLv.ToString();
            go.transform.Find("content/txt1").GetComponent<TextMeshProUGUI>().text = currLv.ToString();
            Image img = go.transform.Find("img").GetComponent<Image>();
            img.sprite = Proxies.res.LoadSprite("UI/lang/特效字体", path);
        }

        public void ShowWin()
        {
            GetAni("Prefabs/ani/战斗胜利", framework.Core.aniCanvas.gameObject.transform);
        }

        public void ShowLose()
        {
            GetAni("Prefabs/ani/战斗失败", framework.Core.aniCanvas.gameObject.transform);
        }

        /// <summary>
        /// Only an ending of exactly 1 counts as success; 0, 2 or negative values all show the
        /// failure prefab.
        /// </summary>
        public void ShowStrengthen(int ending)
        {
            string path;
            if (ending == 1)
            {
                path = "Prefabs/ani/强化成功";
            }
            else
            {
                path = "Prefabs/ani/强化失败";
            }
            GetAni(path, framework.Core.aniCanvas.gameObject.transform);
        }

        /// <summary>
        /// q is the star count and capacity picks the title. Capacity 3 always uses the "_3" title
        /// sprite; otherwise the suffix is q - 3, so q = 5 gives suffix _2.
        /// </summary>
        public void ShowCaptainQualityAni(int q, int capacity)
        {
            GameObject go = GetAni("Prefabs/ani/星级提升", framework.Core.aniCanvas.gameObject.transform);
            Image img = go.transform.Find("name").GetComponent<Image>();
            if (capacity == 3)
            {
                img.sprite = Proxies.res.LoadSprite("UI/lang/星级船长", "星级船长_3");
            }
            else
            {
                img.sprite = Proxies.res.LoadSprite("UI/lang/星级船长", "星级船长_" + (q - 3));
            }

            Transform xxgo = go.transform.Find("xx");
            // Star images are named Image_1 to Image_n, and those numbered above q are hidden, so
            // q = 3 with five children leaves Image_1 to Image_3 visible. Stars are only hidden,
            // never shown again, which works because GetAni returns a fresh instance on every
            // call.
            for (int i = 0; i < xxgo.childCount; i++)
            {
                int xx = i + 1;
                Transform xxchild = xxgo.Find("Image_" + xx);
                if (xx > q)
                {
                    xxchild.gameObject.SetActive(false);
                }
            }
            // The star row moves to the local position of a marker child named XX_q. The prefab
            // needs a marker for every q passed in, or Find returns null and this line throws.
            Vector3 xxpos = go.transform.Find("XX_" + q).localPosition;
            xxgo.transform.localPosition = xxpos;
        }

        /// <summary>
        /// Builds two outputs from one award. items feeds the floating prop animation and holds
        /// only gains, while notices goes to chat and holds both gains and losses. tongbao and
        /// feiqian use the same format text and both produce Type2 items.
        /// </summary>
        public void ShowAward(AwardVo award)
        {
            List<PropItem> items = new List<PropItem>();
            PropItem item;
            List<string> notices = new List<string>();
            string warp;
            if (award.tongbao > 0)
            {
                item = new PropItem();
                item.type = PropAniType.Type2;
                item.intro = string.Format(C.c("获得{0}金币"), award.tongbao);
                items.Add(item);
                notices.Add(item.intro);
            }
            else if (award.tongbao < 0)
            {
                warp = string.Format(C.c("失去{0}金币"),
                     Mathf.Abs(award.tongbao));
                notices.Add(warp);
            }

            if (award.feiqian > 0)
            {
                item = new PropItem();
                item.type = PropAniType.Type2;
                item.intro = string.Format(C.c("获得{0}金币"), award.feiqian);
                items.Add(item);
                notices.Add(item.intro);
            }
            else if (award.feiqian < 0)
            {
                warp = string.Format(C.c("失去{0}金币"),
                    Mathf.Abs(award.feiqian));
                notices.Add(warp);
            }

            if (award.shell > 0)
            {
                item = new PropItem();
                item.type = PropAniType.Type1;
                item.intro = string.Format(C.c("获得{0}贝壳"), award.shell);
                items.Add(item);
                notices.Add(item.intro);
            }
            else if (award.shell < 0)
            {
                warp = string.Format(C.c("失去{0}贝壳"),
                    Mathf.Abs(award.shell));
                notices.Add(warp);
            }

            if (award.money > 0)
            {
                item = new PropItem();
                item.type = PropAniType.Type1;
                item.intro = string.Format(C.c("获得{0}银币"), award.money);
                items.Add(item);
                notices.Add(item.intro);
            }
            else if (award.money < 0)
            {
                warp = string.Format(C.c("失去{0}银币"),
                    Mathf.Abs(award.money));
                notices.Add(warp);
            }

            // honor and snum only add chat notices and never a floating item.
            if (award.honor > 0)
            {
                warp = string.Format(C.c("获得{0}贸易经验"), award.honor);
                notices.Add(warp);
            }

            if (award.snum > 0)
            {
                warp = string.Format(C.c("获得贸易许可证×{0}"), award.snum);
                notices.Add(warp);
            }

            // Every updated item adds a notice, but only gained items also add a Type4 floating
            // entry and join the flying-item list. ShowFeiItem is called even when every item was
            // lost, so it can receive an empty list.
            if (award.updateItems != null)
            {
                List<Param.Item> feiItems = new List<Param.Item>();
                foreach (AwardItemVO info in award.updateItems)
                {
                    string show = info.isLost ? C.c("失去{0}") : C.c("获得{0}");
                    // Name and count are joined as name×num, styled by the item's quality, and
                    // then inserted into the gain or loss format.
                    warp = string.Format(show, DisStyle.GetQualityName(info.item.GetName() + "×" + info.num, info.item.data.quality));
                    notices.Add(warp);
                    if (info.isLost == false)
                    {
                        item = new PropItem();
                        item.type = PropAniType.Type4;
                        item.intro = warp;
                        items.Add(item);
                        feiItems.Add(info.item.data);
                    }
                }

                ShowFeiItem(feiItems);
            }

            // Ship stat gains produce Type3 entries, while ship experience only adds a notice.
            // Non-positive values are skipped, so ship stat losses are never reported.
            if (award.updateShip != null)
            {
                if (award.updateShip.addExp > 0)
                {
                    warp = string.Format(C.c("获得{0}船只经验"), award.updateShip.addExp);
                    notices.Add(warp);
                }

                if (award.updateShip.addLife > 0)
                {
                    item = new PropItem();
                    item.type = PropAniType.Type3;
                    item.intro = string.Format(C.c("耐久+{0}"), award.updateShip.addLife);
                    items.Add(item);
                    notices.Add(item.intro);
                }

                if (award.updateShip.addAck > 0)
                {
                    item = new PropItem();
                    item.type = PropAniType.Type3;
                    item.intro = string.Format(C.c("攻击+{0}"), award.updateShip.addAck);
                    items.Add(item);
                    notices.Add(item.intro);
                }

                if (award.updateShip.addDef > 0)
                {
                    item = new PropItem();
                    item.type = PropAniType.Type3;
                    item.intro = string.Format(C.c("防御+{0}"), award.updateShip.addDef);
                    items.Add(item);
                    notices.Add(item.intro);
                }

                if (award.updateShip.addAspd > 0)
                {
                    item = new PropItem();
                    item.type = PropAniType.Type3;
                    item.intro = string.Format(C.c("射速+{0}"), award.updateShip.addAspd);
                    items.Add(item);
                    notices.Add(item.intro);
                }
            }

            // Demoted captains are skipped entirely. The displayed name comes from info when
            // capacity is 1 and from data otherwise, and both are coloured by info.quality.
            if (award.captain != null && award.captain.state != AwardCaptainVO.AwardCaptainState.Demote)
            {
                string detail;
                if (award.captain.info.capacity == 1)
                {
                    detail = DisStyle.GetQualityName(award.captain.info.name, award.captain.info.quality);
                }
                else
                {
                    detail = DisStyle.GetQualityName(award.captain.data.name, award.captain.info.quality);
                }
                switch (award.captain.state)
                {
                    case AwardCaptainVO.AwardCaptainState.Add:
                        warp = string.Format(C.c("获得{0}"), detail);
                        break;
                    case AwardCaptainVO.AwardCaptainState.Remove:
                        warp = string.Format(C.c("失去{0}"), detail);
                        break;
                    // Any state other than Add or Remove, such as LvUp, describes
                    // upgradeDetail[0]. CaptainProxy.UpdateCaptain sorts that list by level in
                    // descending order, so this entry is the highest-level upgrade. The list must
                    // not be empty here.
                    default:
                        string upStr = Proxies.captain.GetUpStr(award.captain.info.upgradeDetail[0]);
                        warp = string.Format(C.c("{0}激发属性 {1}"), detail, upStr);
                        break;
                }
                item = new PropItem();
                item.type = PropAniType.Type4;
                item.intro = warp;
                items.Add(item);
                notices.Add(warp);
            }
            // Goes through Proxies.ani rather than this instance. The prop animation is skipped
            // when nothing was gained, but notices are always sent, even as an empty list.
            if (items.Count > 0)
            {
                Proxies.ani.ShowPropAni(items);
            }

            Proxies.notice.NoticeToChat(notices);
        }

        /// <summary>
        /// The MoneyAni instance is not stored anywhere.
        /// </summary>
        public void ShowMoneyAni(long profit)
        {
            new MoneyAni(profit);
        }

        public void ShowPropAni(List<PropItem> list)
        {
            if (ani == null)
            {
                ani = new PropAni();
            }
            ani.ShowAni(list);
        }

        /// <summary>
        /// Wraps the single item in a one-element list so it takes the same PropAni path as the
        /// list overload.
        /// </summary>
        public void ShowPropAni(PropItem item)
        {
            if (ani == null)
            {
                ani = new PropAni();
            }

            List<PropItem> items = new List<PropItem>(1);
            items.Add(item);
            ani.ShowAni(items);
        }

        /// <summary>
        /// With parant null the prefab is instantiated without a parent. Only direct children's
        /// SpriteRenderers get sortingOrder 6, and deeper descendants keep the prefab's order.
        /// Position is then reset to zero and scale to one, so the effect sits at the parent's
        /// origin.
        /// </summary>
        private GameObject GetAni(string path, Transform parant = null)
        {
            GameObject go;
            if (parant == null)
            {
                go = UnityEngine.Object.Instantiate(Proxies.res.Load(path)) as GameObject;
            }
            else
            {
                go = UnityEngine.Object.Instantiate(Proxies.res.Load(path),
                    parant) as GameObject;
            }

            int count = go.transform.childCount;
            for (int i = 0; i < count; i++)
            {
                Transform trans = go.transform.GetChild(i);
                SpriteRenderer render = trans.GetComponent<SpriteRenderer>();
                if (render != null)
                {
                    render.sortingOrder = 6;
                }
            }

            go.transform.localPosition = new Vector3(0, 0, 0);
            go.transform.localScale = new Vector3(1, 1, 1);
            return go;
        }

        /// <summary>
        /// The FeiAni instance is not stored anywhere.
        /// </summary>
        public void ShowFeiItem(List<Param.Item> items)
        {
            new FeiAni(items);
        }
    }
}
