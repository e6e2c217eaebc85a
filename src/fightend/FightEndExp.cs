/*
 * Shows the end-of-battle result for the player's captains and loot, then moves on through
 * Proxies.fight.ShowExpEnd when the player closes it or a two-second countdown runs out. InitFace
 * runs once to bind five captain rows and one template loot icon. OnLive runs on each showing: it
 * reads Proxies.fight.pkEndData and, if present, chooseEndData, fills the captain rows with the
 * experience gained and clones extra loot icons as needed. A one-second XTimer drives OnTimer;
 * OnLive starts it and OnDead stops it.
 */
using UnityEngine;
using framework.gui;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using framework.utils;
using uihandler;
using messages.down;
using System.Collections.Generic;
using static protobufdata.Param;
using System.Linq;
using managers;
using managers.data;
using framwork.cc;

namespace fightend
{
    /***************************
     * 
     * 英雄结算面板
     * 
     ***************************/
    public class FightEndExp : Panel
    {
        private Text timeTxt;
        private XTimer timer;
        private string timeStr;
        /// <summary>
        /// Countdown length in milliseconds; OnTimer subtracts the timer's running time from it.
        /// </summary>
        private const int TIME = 2000;
        List<FightEndExpItem> itemList;
        List<Icon> iconList;
        RectTransform contentRect;
        Transform iconGroup;
        Transform baseIcon;
        Transform faceGroup;
        Transform txtGroup;
        Transform baseTxt;
        XButton baoBtn;
        /// <summary>
        /// Horizontal spacing between loot icons, and the width each filled slot adds to the scroll
        /// content.
        /// </summary>
        private const int spNum = 112;

        /// <summary>
        /// Opens the panel only when battle end data exists; OnLive checks again and closes the
        /// panel if the data is gone by then.
        /// </summary>
        public static void Show()
        {
            if (Proxies.fight.pkEndData != null)
                InitPanel<FightEndExp>("fightend", MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace()
        {
            timeStr = C.c("{0}秒后自动关闭");
            timeTxt = GetChild<Text>("timeTxt");

            Transform iconTs = Find("itemIconGroup");
            Transform bgTs = Find("itembg");
            Transform textTs = Find("itemTxts");
            Transform faceTs = Find("faceGroup");
            // There are exactly five captain rows, and each takes the child at the same index from
            // the text, icon and background groups, so every group needs at least five children.
            itemList = new List<FightEndExpItem>(5);
            for (int i = 0; i < 5; i++)
            {
                FightEndExpItem item = new FightEndExpItem(textTs.GetChild(i), iconTs.GetChild(i), bgTs.GetChild(i), faceTs);
                itemList.Add(item);
            }
            //战利品
            Transform treasureTs = Find("treasure/view/content");
            contentRect = treasureTs.GetComponent<RectTransform>();
            iconGroup = treasureTs.Find("iconGroup");
            baseIcon = iconGroup.GetChild(0);
            faceGroup = treasureTs.Find("faceGroup");
            txtGroup = treasureTs.Find("txtGroup");
            baseTxt = txtGroup.GetChild(0);
            iconList = new List<Icon>();
            // The first child of the loot icon group is the template: it becomes the first loot
            // slot, and OnLive clones it for every further one.
            Icon icon1 = new Icon(baseIcon, 100, 100, baseTxt, faceGroup);
            iconList.Add(icon1);

            MonoFrameObject moMgr = gameObject.AddComponent<MonoFrameObject>();
            timer = new XTimer(moMgr, 1000, OnTimer, false);

            baoBtn = new XButton(Find("btn"), string.Empty, Bao, Find("btnTxt"));

            SetVisible(true);
        }

        protected override void OnLive()
        {
            // The button is shown again on every showing because Bao hides it after sending.
            baoBtn.gameObject.SetActive(true);
            baoBtn.SetLabel(C.c("发送战报"));
            if (Proxies.fight.pkEndData == null)
            {
                CloseLv(MonoWapper.LayerDistance.Lv1);
                return;
            }
            // A win of 1 is a victory and 0 a draw, and both list loot; any other value is treated
            // as a loss, and the list is titled as losses.
            if (Proxies.fight.pkEndData.win == 1)
            {
                SetTitle(C.c("胜利"));
                GetChild<Text>("title").text = C.c("战利品");
            }
            else if (Proxies.fight.pkEndData.win == 0)
            {
                SetTitle(C.c("平局"));
                GetChild<Text>("title").text = C.c("战利品");
            }
            else
            {
                SetTitle(C.c("失败"));
                GetChild<Text>("title").text = C.c("损失");
            }
            timer.Start();
            // OnTimer is called right away so the countdown text is set before the first tick.
            OnTimer();

            //船长数据
            List<CaptainInfo> captainList = new List<CaptainInfo>();
            // Only master ships with a captain give a row, in the order GetMasterList returns
            // them; at most five are shown, and rows past the captain count are hidden.
            List<ShipDetail> masters = Proxies.ship.GetMasterList();
            foreach (ShipDetail ship in masters)
            {
                if (ship.captain != 0)
                {
                    captainList.Add(Proxies.captain.GetCaptain(ship.captain));
                }
            }
            int initCount = itemList.Count;
            for (int i = 0; i < initCount; i++)
            {
                FightEndExpItem item = itemList[i];
                if (captainList.Count > i)
                {
                    CaptainInfo old = captainList[i];
                    bool upgradeLimited = false;
                    // Finds the captain's entry in the battle result by captain id; a captain with
                    // no entry shows a gain of 0 and no level-cap text.
                    CaptainInfo update = Proxies.fight.pkEndData.updateCaptain.FirstOrDefault((info) =>
                    {
                        return info.captainid == old.captainid;
                    });
                    int addExp = 0;
                    if (update != null)
                    {
                        upgradeLimited = update.upgradeLimited;
                        // On a level-up, the gain adds the rest of the old level, the full
                        // experience of every level passed and the experience held at the new
                        // level. For example, going from level 3 to level 5 adds the rest of
                        // level 3, the requirement of level 4 and update.exp.
                        if (old.level < update.level)
                        {
                            addExp += LvData.GetLevelByLv(old.level).captain_exp - old.exp;
                            for (int k = old.level; k < update.level - 1; k++)
                                addExp += LvData.GetLevelByLv(k + 1).captain_exp;
                            addExp += update.exp;
                        }
                        else
                        {
                            // Without a level-up the gain is the difference in current experience;
                            // for example, old 30 and new 80 give 50.
                            addExp = update.exp - old.exp;
                        }
                    }
                    item.Show(item, old, addExp, upgradeLimited);
                }
                else item.SetActive(false);
            }

            //奖励
            List<Booty> goodses = new List<Booty>();
            // Loot is gathered in order: chosen goods, then chosen treasure, then the battle's own
            // booty items, and slots are filled by that index.
            if (Proxies.fight.chooseEndData != null)
            {
                goodses = Proxies.fight.chooseEndData.updateGoods;
                goodses.AddRange(Proxies.fight.chooseEndData.updateTreasure);
            }
            if (Proxies.fight.pkEndData.bootyItem.Count > 0)
            {
                goodses.AddRange(Proxies.fight.pkEndData.bootyItem);
            }
            // Loot icons are only ever added, never destroyed, so a later showing reuses the
            // clones and hides the ones it doesn't need. Icon i sits spNum * i to the right of the
            // template, so three items sit at +0, +112 and +224.
            for (int i = iconList.Count; i < goodses.Count; i++)
            {
                int sp = spNum * i;
                //计算位置
                Transform newIcon1 = GameObject.Instantiate(baseIcon, iconGroup);
                Transform newTxt1 = GameObject.Instantiate(baseTxt, txtGroup);
                newIcon1.localPosition = new Vector3(baseIcon.localPosition.x + sp, baseIcon.localPosition.y, 0);
                newTxt1.localPosition = new Vector3(baseTxt.localPosition.x + sp, baseTxt.localPosition.y, 0);
                //Icon
                Icon icon1 = new Icon(newIcon1 , 100, 100, newTxt1, faceGroup);

                iconList.Add(icon1);
            }
            initCount = iconList.Count;
            for (int i = 0; i < initCount; i++)
            {
                Icon icon1 = iconList[i];
                if (goodses.Count > i)
                {
                    //数据
                    Booty g1 = goodses[i];
                    icon1.SetActive(true);
                    // A nonzero goodsid is shown as goods from GoodsData; otherwise the entry is
                    // an item identified by itemsn and wrapped in an UpdateItem.
                    if (g1.goodsid != 0)
                    {
                        Goods goods = GoodsData.GetGoodsById(g1.goodsid);
                        icon1.ShowData(goods);
                    }
                    else
                    {
                        UpdateItem item = new UpdateItem();
                        item.itemsn = g1.itemsn;
                        icon1.ShowData(item);
                    }
                    icon1.ShowIntro(g1.count);
                }
                else
                {
                    icon1.SetActive(false);
                }
            }

            // The scroll content is as wide as the filled slots; for example, three items give
            // 336.
            contentRect.sizeDelta = new Vector2(goodses.Count * spNum, contentRect.sizeDelta.y);
        }

        protected override void OnDead()
        {
            timer.Stop();
        }

        /// <summary>
        /// Sends the battle report and hides the button, so it can't be pressed again until the
        /// next showing.
        /// </summary>
        public void Bao()
        {
            Proxies.fight.Bao();
            baoBtn.gameObject.SetActive(false);
            baoBtn.SetLabel(C.c("已发送"));
        }

        void OnTimer()
        {
            // This value is the time remaining in milliseconds; for example, after 1400 ms it is
            // 600, which shows as 1 second. Once it reaches 0 or less, the panel moves on through
            // ClickClose and the timer stops.
            int passedMillisecond = TIME - timer.runningTime;
            timeTxt.text = string.Format(timeStr, Mathf.RoundToInt(passedMillisecond / 1000f));
            if (passedMillisecond <= 0)
            {
                ClickClose();
                timer.Stop();
            }
        }

        /// <summary>
        /// Close clicks and the timeout both end in Proxies.fight.ShowExpEnd rather than in the
        /// base close handling.
        /// </summary>
        protected override void ClickClose ()
        {
            Proxies.fight.ShowExpEnd();
        }

        /// <summary>
        /// Empty override, so a ClickBlock call runs none of the base Panel handling.
        /// </summary>
        public override void ClickBlock()
        {

        }
    }

    /// <summary>
    /// 
    /// 战斗英雄结算实例
    /// 
    /// </summary>
    public class FightEndExpItem : UIItem
    {
        Transform bg;
        Icon icon;
        Text expTxt;
        Text nameTxt;

        public FightEndExpItem(Transform transformV, Transform iconT, Transform bgT, Transform faceGroup) : base(transformV)
        {
            bg = bgT;
            icon = new Icon(iconT, 100, 100, null, faceGroup);
            nameTxt = GetChild<Text>("name");
            expTxt = GetChild<Text>("exp");
        }

        /// <summary>
        /// Shows the captain icon, a name formatted by quality, and either a level-cap notice or
        /// the experience gained. When upgradeLimited is set, the notice replaces the gain even if
        /// addExp is nonzero.
        /// </summary>
        public void Show (FightEndExpItem item, CaptainInfo old, int addExp, bool upgradeLimited)
        {
            icon.ShowData(old);
            nameTxt.text = DisStyle.GetQualityName(ProtobufUtils.GetName(old, true), old.quality);
            if (upgradeLimited)
            {
                expTxt.text = C.c("等级达到上限");
            }
            else
            {
                expTxt.text = string.Format(C.c("经验+{0}"), addExp);
            }
            SetActive(true);
        }

        /// <summary>
        /// The background and icon come from groups other than the row's own transform, so they are
        /// toggled along with it.
        /// </summary>
        public override void SetActive(bool bl)
        {
            base.SetActive(bl);
            bg.gameObject.SetActive(bl);
            icon.SetActive(bl);
        }
    }
}
