/*
 * Upgrade dialog for pm.currCaptain. Tab 0 is a normal level-up with a single button whose cost
 * comes from the level table. Tab 1 is a directed excite with endurance, attack and fire-rate
 * buttons that all cost the Excite price for the captain's exciteNum. The dialog also pages
 * through the upgrade history ten lines at a time and offers a reset, paid with type-44 cards if
 * the player has any or with currency otherwise. Show hooks upgradeLvDone so each result redraws
 * the dialog, and OnDead calls refreshMain so the main panel catches up when this closes.
 */
using System;
using System.Collections.Generic;
using captain.model;
using captain.ui;
using framwork.cc;
using framework.gui;
using framework.service;
using framework.utils;
using managers;
using managers.data;
using messages;
using messages.down;
using static protobufdata.Param;
using uihandler;
using UnityEngine;
using utils;
using Transform = UnityEngine.Transform;

namespace captain {
    public class CaptainLvUp : Panel {
        private CaptainModel pm;
        /// <summary>
        /// Only counts UpdateUpIntro calls for the debug log.
        /// </summary>
        private int idx;

        private CaptainPropUI prop;
        private TabGroup tab;
        private UnityEngine.UI.Text nameTxt;
        private XButton btn2;
        private XButton btn3;
        private XButton btn1;
        private UnityEngine.UI.Text t0;
        private PageUI page;
        private UnityEngine.UI.Text introTxt;
        private MoneyLabel money1;
        private MoneyLabel money2;
        private MoneyLabel money3;
        private UnityEngine.UI.Text demoteTxt;
        private MoneyLabel demoteMoney;
        /// <summary>
        /// History lines per page, kept as a float so the page-count division is not integer
        /// division.
        /// </summary>
        private const float introCount = 10f;
        public static void Show(CaptainModel pm) {
            CaptainLvUp panel = InitPanel<CaptainLvUp>("captainlvup", MonoWapper.LayerDistance.Lv2);
            // pm must be set before Show, which reads pm.currCaptain straight away.
            panel.pm = pm;
            panel.Show();
        }

        protected override void InitFace() {
            SetTitle(C.c("船长升级"));
            prop = new CaptainPropUI(Find("prop"));
            string[] strs = {C.c("普通激发"), Style.SetColor(C.c("定向激发"), "#DFAC59")};
            tab = new TabGroup(Find("tab"), Selected, Find("tabTxt"), null);
            tab.SetData(strs);
            nameTxt = GetChild<UnityEngine.UI.Text>("nameTxt");
            t0 = GetChild<UnityEngine.UI.Text>("t0");

            page = new PageUI(Find("page"), null, null, PageHandler, Find("pageTxt"));
            introTxt = GetChild<UnityEngine.UI.Text>("introTxt");
            btn1 = new XButton(Find("upBtn1"), C.c("全耐久升级"), ClickLife, Find("upBtn1Txt"));
            btn2 = new XButton(Find("upBtn2"), C.c("全攻击升级"), ClickAtk, Find("upBtn2Txt"));
            btn3 = new XButton(Find("upBtn3"), C.c("全射速升级"), ClickApd, Find("upBtn3Txt"));
            new XButton(Find("reloadBtn"), C.c("重练"), ClickDemote, Find("reloadBtnTxt"));
            money1 = new MoneyLabel(Find("m0"), Find("m0Txt"));
            money2 = new MoneyLabel(Find("m1"), Find("m1Txt"));
            money3 = new MoneyLabel(Find("m2"), Find("m2Txt"));
            demoteMoney = new MoneyLabel(Find("money"), Find("moneyTxt"));
            // The reset price is read once, when the dialog is built.
            demoteMoney.ShowTongbao(VariableData.Demote());
            demoteTxt= GetChild<UnityEngine.UI.Text>("numTxt");
            page.UpdatePage(1, 1, 1);
            SetVisible(true, false);
        }

        private void Selected(int idx) {
            // Tab 1 shows all three excite buttons. Tab 0 keeps only the middle button, relabelled
            // and rebound to ClickUp.
            btn1.SetActive(idx == 1);
            btn3.SetActive(idx == 1);
            money1.SetActive(idx == 1);
            money3.SetActive(idx == 1);
            t0.text = idx == 0 ? C.c("船长等级上限为贸易等级+3") : C.c("定向升级的所有属性在船长升星后都会保留");
            if (idx == 1) {
                btn2.SetLabel(C.c("全攻击升级"));
                btn2.SetAction(ClickAtk);
            } else {
                btn2.SetLabel(C.c("升级"));
                btn2.SetAction(ClickUp);
            }

            UpdateInfo();
        }

        private void Show() {
            pm.upgradeLvDone = UpdateInfo;
            if (pm.currCaptain.capacity == 1) {
                nameTxt.text = DisStyle.GetQualityName(pm.currCaptain.name, pm.currCaptain.quality);
            } else {
                Commando data = CaptainData.GetCommando(pm.currCaptain.id);
                nameTxt.text = DisStyle.GetQualityName(data.name, pm.currCaptain.quality);
            }

            // The history holds one entry per level above 1. When it has fewer, for example two
            // entries at level 5, it is fetched again and UpdateUpIntro runs when the reply
            // arrives.
            if (pm.currCaptain.upgradeDetail.Count < pm.currCaptain.level - 1) {
                pm.CaptainExciteDetail(pm.currCaptain.captainid, UpdateUpIntro);
            }

            // The dialog opens on the directed tab, and selecting it runs Selected and UpdateInfo.
            tab.Select(1, true);
        }

        private void UpdateInfo() {
            Level level = LvData.GetLevelByLv(pm.currCaptain.level);
            if (tab.selectIdx == 0) {
                money2.ShowTongbao(level.captain_upgrade);
            } else {
                Excite mExcite = CaptainData.GetExcite(pm.currCaptain.exciteNum);
                money1.ShowTongbao(mExcite.cost);
                money2.ShowTongbao(mExcite.cost);
                money3.ShowTongbao(mExcite.cost);
            }

            prop.Show(pm.currCaptain);
            int count = 0;
            // Counts are summed over all type-44 items. If any exist, the card count replaces the
            // currency price for a reset.
            List<UpdateItem> list = Proxies.item.GetItemByType(44,false);
            foreach (UpdateItem item in list) {
                count += item.count;
            }

            if (count > 0) {
                demoteMoney.SetActive(false);
                demoteTxt.gameObject.SetActive(true);
                demoteTxt.text = string.Format(C.c("重练卡:{0}"), count);
            } else {
                demoteMoney.SetActive(true);
                demoteTxt.gameObject.SetActive(false);
            }

            UpdateUpIntro();
        }

        private void PageHandler() {
            UpdateUpIntro();
        }

        private void UpdateUpIntro() {
            idx++;
            UnityEngine.Debug.Log("UpdateUpIntro" + idx);
            // Page count is the ceiling of entries divided by 10; for example, 23 entries give 2.3
            // and so 3 pages. The page number is then clamped in case the history got shorter.
            var f = pm.currCaptain.upgradeDetail.Count / introCount;
            page.UpdatePage(page.pagenum, Mathf.CeilToInt(f), 1);
            if (page.pagenum > page.pagecount) {
                page.pagenum = page.pagecount;
            }
            
            int mTop = 10;
            // Page 2 starts at index 10 and takes up to 10 entries.
            int startIdx = (page.pagenum - 1) * mTop;
            List<CaptainInfo.UpgradeDetail> list =
                pm.currCaptain.upgradeDetail.GetRangeList(startIdx, mTop);
            var str = string.Empty;
            for (int i = 0; i < list.Count; i++) {
                CaptainInfo.UpgradeDetail detail = list[i];
                str += string.Format(C.c("{0}级"), detail.level) + "  " + Proxies.captain.GetUpStr(detail);
                str += "\n";
            }

            introTxt.text = str;
        }

        private void ClickApd() {
            // Excite type codes passed to the model are 1 for endurance, 2 for attack and 4 for
            // fire rate.
            pm.CaptainExcite(pm.currCaptain.captainid, 4);
        }

        private void ClickAtk() {
            pm.CaptainExcite(pm.currCaptain.captainid, 2);
        }

        private void ClickLife() {
            pm.CaptainExcite(pm.currCaptain.captainid, 1);
        }

        private void ClickUp() {
            // Blocked on the client with error 47 while the level is above the role level plus 3,
            // so no request is sent.
            if (pm.currCaptain.level > Proxies.player.vo.roleLevel + 3) {
                Errors.ShowGameError(47);
                return;
            }
            pm.CaptainUpgrade(pm.currCaptain.captainid);
        }

        private void ClickDemote() {
            // A level 1 captain cannot be reset, so error 46 is shown and nothing is sent.
            if (pm.currCaptain.level == 1) {
                Errors.ShowGameError(46);
                return;
            }
            pm.CaptainDemote(pm.currCaptain.captainid);
        }

        protected override void OnDead() {
            // Tells the main captain panel to rebuild when this dialog closes.
            pm.refreshMain();
        }
    }
}
