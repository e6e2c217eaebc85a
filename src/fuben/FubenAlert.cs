/*
 * A popup for a single entry, opened by Fuben with the entry it should show. OnLive writes the
 * entry name and calls pm.FubenWatch with its id; ResultWatch, set as the model's resultWatch
 * callback, fills in the pass streak, ranking, extra boss count, drop icons with graying, and an
 * entry-cost line, then shows the popup. ClickEnter applies the same conditions in order (first
 * entry, VIP level, daily entries left), may ask for confirmation through MoneyAlert, and OkEnter
 * finally calls pm.GoFuben with the entry id.
 */
using framework.gui;
using framework.utils;
using framwork.cc;
using managers;
using managers.data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using uihandler;

namespace fuben
{
    public class FubenAlert: Panel
    {
        private List<Icon> iconList;
        private Text intro0;
        private Text t0;
        private Text intro1;
        private Text txt0;
        private Text txt1;
        private Text tipsTxt;
        private protobufdata.Param.Fuben fuben;
        private MoneyLabel money;
        private XButton btn;
        /// <summary>
        /// Copied from the last ResultWatch result; ClickEnter uses it to skip the VIP and
        /// daily-count checks.
        /// </summary>
        private bool isFirst;
        private fuben.model.FubenModel pm = new fuben.model.FubenModel();
        public FubenAlert()
        {
        }
        
        public static void Show(protobufdata.Param.Fuben fuben)
        {
            FubenAlert fa = Panel.InitPanel<FubenAlert>("fubenAlert", MonoWapper.LayerDistance.Lv2);
            // Set after InitPanel returns; OnLive, ResultWatch and ClickEnter all read it.
            fa.fuben = fuben;
        }

        protected override void InitFace()
        {
            GetChild<Text>("titleTxt").text = C.c("进入副本");
            GetChild<Text>("tips2Txt").text = C.c("长按图标查看详细掉落");
            pm.resultWatch = ResultWatch;
            Transform bootyGroup = Find("iconGroup");
            // The slot count follows the children of iconGroup; ResultWatch indexes the bossIcon
            // and bossTxt children with the same index, so those groups need at least this many
            // children.
            int iconNum = bootyGroup.childCount;
            iconList = new List<Icon>(iconNum);
            Transform faceGroup = Find("faceGroup");
            for (int i = 0; i < iconNum; i++)
            {
                Icon icon = new Icon(bootyGroup.GetChild(i), 100, 100, null, faceGroup);
                iconList.Add(icon);
            }
            btn = new XButton(Find("btn"), C.c("进入副本"), ClickEnter, Find("btnTxt"));
            intro0 = GetChild<Text>("intro0");
            intro1 = GetChild<Text>("intro1");
            txt0 = GetChild<Text>("txt0");
            txt1 = GetChild<Text>("txt1");
            tipsTxt = GetChild<Text>("tipsTxt");
            t0 = GetChild<Text>("t0");
            GetChild<Text>("t1").text = C.c("本次掉落");
            money = new MoneyLabel(Find("money"));
        }

        protected override void OnLive()
        {
            t0.text = fuben.name;
            pm.FubenWatch(fuben.id);
            Debug.Log(fuben.id);
        }

        void ResultWatch(messages.down.FubenWatch data)
        {
            // Computed from the entry and the current pass streak; both the text and the graying
            // threshold below use it.
            int baowuNum = FubenData.GetFubenBossNum(fuben, data.passNum);
            isFirst = data.isFirst;
            txt0.text = data.passNum.ToString();
            string pxTip = string.Format(C.c("已连续完美通关{0}次,"), data.passNum);
            // A userorder of zero takes the unranked text; any other value is formatted in as the
            // rank.
            if (data.userorder == 0)
            {
                pxTip += C.c("未进入全服排名");
            }
            else
            {
                pxTip += string.Format(C.c("排名全服第{0}"), data.userorder);
            }
            intro0.text = pxTip;
            txt1.text = baowuNum.ToString();
            intro1.text = string.Format(C.c("本次进入追加{0}个稀有BOSS，完美通关后可追加BOSS"), baowuNum);
            Transform bossIconG = Find("bossIcon");
            Transform bossTxtG = Find("bossTxt");
            for (int i = 0; i < iconList.Count; i++)
            {
                Icon icon = iconList[i];
                Image bg = bossIconG.GetChild(i).GetComponent<Image>();
                Text txt = bossTxtG.GetChild(i).GetComponent<Text>();
                // Slots beyond fuben.lost are hidden together with their badge and background.
                bool lastShowIcon = fuben.lost.Count > i;
                icon.SetActive(lastShowIcon);
                if (lastShowIcon)
                {
                    protobufdata.Param.IdNum idNum = fuben.lost[i];
                    messages.down.UpdateItem item = new messages.down.UpdateItem();
                    item.itemsn = idNum.id;
                    icon.ShowData(item);
                    // Badge and background appear only for a positive num, so a num of zero shows
                    // a bare icon.
                    txt.gameObject.SetActive(idNum.num > 0);
                    bg.gameObject.SetActive(idNum.num > 0);
                    if (idNum.num > 0)
                    {
                        txt.text = idNum.num.ToString();
                    }
                    // Grayed when num exceeds the boss count; with baowuNum 2, a num of 3 is gray
                    // while 1 or 2 is not.
                    bool gray = idNum.num > baowuNum;
                    Style.SetGray(bg, gray);
                    icon.SetGray(gray);
                }
                else
                {
                    txt.gameObject.SetActive(false);
                    bg.gameObject.SetActive(false);
                }
            }
            // The money label starts hidden and the tip text visible; the branches go first entry,
            // VIP too low, free entries left, and only the last shows the price instead of the
            // tip.
            money.SetActive(false);
            tipsTxt.gameObject.SetActive(true);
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
                money.ShowVaule(data.cost, data.currency);
                money.SetActive(true);
                tipsTxt.gameObject.SetActive(false);
            }
            SetVisible(true);
        }
        void ClickEnter()
        {
            // A first entry skips every other check below.
            if (isFirst)
            {
                OkEnter();
                return;
            }
            if (fuben.require_vip > Proxies.player.vo.vipLevel)
            {
                string tip = string.Format(C.c("需要VIP等级达到{0}能进入"), Style.SetColor(fuben.require_vip.ToString(), "#00FF00"));
                Alert.Show(tip, null, null, null, null, MonoWapper.LayerDistance.Lv10);
                return;
            }
            // With fbnum at zero, OkEnter is passed as the MoneyAlert callback, so entry goes
            // through the confirmation with fbnumTongbao as the amount; otherwise entry goes ahead
            // directly.
            if (Proxies.player.vo.fbnum == 0)
            {
                MoneyAlert.Show(C.c("今日进入次数已用尽"), OkEnter, null, C.c("仍然进入"), Proxies.player.vo.fbnumTongbao, 3, null, MonoWapper.LayerDistance.Lv10);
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
    }
}
