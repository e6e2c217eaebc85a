/*
 * Fills one timed-activity panel for a dungeon. ShowAct looks up the dungeon config from the
 * activity value and shows the player's remaining entries and shell count. It lays out the reward
 * slots against the boss count reached and picks one entry hint, checked in this order: first
 * entry, VIP requirement, free entries, then a paid cost shown in the money label. ShowAct must
 * run before either button is clicked, because ClickEnter reads the fuben and isFirst it stores.
 * ClickEnter repeats the checks and, once past them, asks FubenModel to enter the dungeon.
 */
using DG.Tweening;
using uihandler;
using framwork.cc;
using framework.gui;
using framework.utils;
using managers;
using messages;
using messages.down;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using managers.data;
using protobufdata;
using static protobufdata.Param;
using IdNum = protobufdata.Param.IdNum;
using System.Collections.Generic;
using fuben.model;
using Down = messages.down;

namespace act.ui
{
    public class ActFubenUI : UIItem
    {
        private Text txt0;
        private Text txt1;
        private MoneyLabel money;
        private Text tipsTxt;
        /// <summary>
        /// Copied from the last FubenWatch so ClickEnter can go straight to OkEnter without the VIP
        /// or entry-count checks.
        /// </summary>
        private bool isFirst;
        private List<Icon> iconList;
        private Text shellTxt;
        private Text timesTxt;
        private FubenModel pm = new FubenModel();
        private Param.Fuben fuben;
        private XButton shellGetBtn;
        private XButton enterBtn;
        private Text statusTxt;

        public ActFubenUI(Transform transformV)
            : base(transformV)
        {
          
            money = new MoneyLabel(Find("cost"), Find("costTxt"));
            txt0 = GetChild<Text>("txt0");
            txt1 = GetChild<Text>("txt1");
            tipsTxt = GetChild<Text>("tipsTxt");

            // The number of iconGroup children fixes how many reward slots exist; ShowAct fills
            // the same indexes from the bossIcon and bossTxt groups.
            Transform iconG = Find("iconGroup");
            int numIcon = iconG.childCount;
            iconList = new List<Icon>(numIcon);
            Transform faceG = Find("faceGroup");
            for (int i = 0; i < numIcon; i++)
            {
                // Each icon wraps the iconGroup child at the same index, and every icon is given
                // the same faceGroup transform.
                Icon item = new Icon(iconG.GetChild(i), 100, 100, null, faceG);
              
                iconList.Add(item);
            }
            shellGetBtn = new XButton(Find("shellBtn"), C.c("获得贝壳"), ClickGetShell, Find("shellBtnTxt"));
            enterBtn = new XButton(Find("enterBtn"), C.c("进入副本"), ClickEnter, Find("enterTxt"));
            statusTxt = GetChild<Text>("statusTxt");
            shellTxt = GetChild<Text>("shellTxt");
            timesTxt = GetChild<Text>("timesTxt");

        }
        public void ShowAct(Down.TimedActUI.TimedActInfo act, Down.FubenWatch data)
        {
            fuben = FubenData.GetFuben(act.value);

            timesTxt.text = Proxies.player.vo.fbnum.ToString();
            shellTxt.text = DisStyle.GetSimpleNum(Proxies.player.vo.shell);

            // bossNum comes from FubenData for this dungeon and the pass count; rewards that need
            // more than this are grayed below.
            int bossNum = FubenData.GetFubenBossNum(fuben, data.passNum);
            isFirst = data.isFirst;

            txt0.text = data.passNum.ToString();
            txt1.text = bossNum.ToString();

            Transform iconG = Find("bossIcon");
            Transform txtG = Find("bossTxt");
            // Slot i uses child i of bossIcon and bossTxt, so both groups need at least as many
            // children as iconList has entries.
            for (int i = 0; i < iconList.Count; i++)
            {
                Icon item = iconList[i];
                Image img = iconG.GetChild(i).GetComponent<Image>();
                Text txt = txtG.GetChild(i).GetComponent<Text>();
                // Slots past the end of fuben.lost are hidden, e.g. 2 entries in lost and 4 icons
                // leave slots 2 and 3 hidden.
                bool active = fuben.lost.Count > i;
                item.SetActive(active);
                if (active)
                {
                    IdNum idnum = fuben.lost[i];
                    Down.UpdateItem itemD = new UpdateItem();
                    itemD.itemsn = idnum.id;
                    item.ShowData(itemD);
                    // The count badge and its image appear only for a positive num; a zero count
                    // shows the icon alone.
                    txt.gameObject.SetActive(idnum.num > 0);
                    img.gameObject.SetActive(idnum.num > 0);
                    if (idnum.num > 0)
                    {
                        txt.text = idnum.num.ToString();
                    }
                    // Example: num 5 with bossNum 3 grays the slot; num 3 with bossNum 3 leaves it
                    // in colour.
                    bool gray = idnum.num > bossNum;
                    Style.SetGray(img, gray);
                    item.SetGray(gray);

                }
                else
                {
                    txt.gameObject.SetActive(false);
                    img.gameObject.SetActive(false);
                }
            }

            // Hidden by default; only the paid branch further down shows it again.
            money.SetActive(false);

            // Status 1 opens entry; otherwise the status text shows, with 0 giving the not-started
            // text and any other value the ended text.
            bool canEnter = act.status == 1;

            enterBtn.SetActive(canEnter);
            shellGetBtn.SetActive(canEnter);


            statusTxt.gameObject.SetActive(!canEnter);
            enterBtn.SetActive(canEnter);
            shellGetBtn.SetActive(canEnter);
            tipsTxt.gameObject.SetActive(canEnter);
            if (canEnter)
            {
                tipsTxt.gameObject.SetActive(true);
                // The first matching case wins, so a first entry shows the free text even when the
                // VIP level is too low.
                if (data.isFirst)
                {
                    tipsTxt.text = C.c("首次进入免费");
                }
                else if (fuben.require_vip > Proxies.player.vo.vipLevel)
                {
                    tipsTxt.text = string.Format(C.c("需要VIP等级达到{0}能进入"), Style.SetColor(fuben.require_vip.ToString(), "#00FF00"));
                }
                else if (data.freenum > 0)
                {
                    tipsTxt.text = string.Format(C.c("VIP{0}可免费进入{1}次"), Proxies.player.vo.vipLevel, Style.SetColor(data.freenum.ToString(), "#00FF00"));
                }
                else
                {
                    // With no free entry left, the tip is swapped for the cost label built from
                    // the reply's cost and currency.
                    money.ShowVaule(data.cost, data.currency);
                    money.SetActive(true);
                    tipsTxt.gameObject.SetActive(false);
                }
            }
            else
            {
                statusTxt.text = act.status == 0 ? C.c("活动即将开始") : C.c("活动已结束");

            }



            SetActive(true);
        }
        void ClickEnter()
        {
            // A first entry skips the VIP and remaining-entry checks below.
            if (isFirst)
            {
                OkEnter();
                return;
            }
            // Too low a VIP level shows an alert and stops; nothing is sent.
            if (fuben.require_vip > Proxies.player.vo.vipLevel)
            {
                string txt = string.Format(C.c("需要VIP等级达到{0}能进入"), Style.SetColor(fuben.require_vip.ToString(), "#00FF00"));
                Alert.Show(txt, null, null, null, null, MonoWapper.LayerDistance.Lv10);
                return;
            }
            // Only exactly zero entries brings up the MoneyAlert, which gets OkEnter as its
            // confirm callback and fbnumTongbao as the price it shows.
            if (Proxies.player.vo.fbnum == 0)
            {
                MoneyAlert.Show(C.c("今日进入次数已用尽"), OkEnter, null, C.c("仍然进入"), Proxies.player.vo.fbnumTongbao, 3, null, MonoWapper.LayerDistance.Lv10, true);
            }
            else
            {
                OkEnter();
            }
        }
        void OkEnter()
        {
            pm.GoFuben(fuben.id);
        }
        void ClickGetShell()
        {
            // Opens the mall with index 0 for buying shells.
            Proxies.menu.ShowMall(0);
        }
    }
}
