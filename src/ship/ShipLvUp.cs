/*
 * Levels up either a ship or a captain, chosen by isShip when the panel is shown. A page control
 * picks which ship or captain from the proxy lists, and a second count control picks how many
 * experience cards to use. Calc previews the level those cards would reach. Requests go through
 * ShipLvUpModel, whose upDone, hangStartDone and hangEndDone callbacks refresh the view. Ships
 * also get a gold upgrade to the level cap, plus a timed training whose remaining time is counted
 * down locally by a one-second timer from the moment the start reply arrives.
 */
using System.Collections.Generic;
using framework.gui;
using framework.utils;
using framwork.cc;
using managers;
using managers.constant;
using managers.data;
using messages.down;
using ship.model;
using ship.ui;
using Param = protobufdata.Param;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace ship {
    /// <summary>
    /// 船只升级：使用船只经验卡、花金币升满、训练出战船只；isShip为false时使用船长经验卡
    /// </summary>
    public class ShipLvUp : Panel {
        /// <summary>
        /// Item types passed to the item proxy to find the ship and captain experience cards.
        /// </summary>
        private const int SHIP_EXP_CARD = 65;
        private const int CAPTAIN_EXP_CARD = 66;

        private ShipLvUpModel pm;
        private bool isShip;
        private UpdateItem card;
        private PageUI page;
        private PageUI numPage;
        private Icon icon;
        private Text nameTxt;
        private Text lvTxt;
        private Text expTxt;
        private Text cardTxt;
        private Text calcTxt;
        private Text hangTxt;
        private XButton upBtn;
        private XButton hangBtn;
        private XButton fastBtn;
        private XTimer timer;
        private HangStart hang;
        /// <summary>
        /// Time.time when the training start reply arrived; the remaining time is measured from
        /// this point.
        /// </summary>
        private float hangStartTime;

        public static void Show(bool isShip) {
            ShipLvUp panel = InitPanel<ShipLvUp>("shiplvup", MonoWapper.LayerDistance.Lv2);
            // isShip is set before Show, so the title, buttons and page count match the chosen
            // kind.
            panel.isShip = isShip;
            panel.Show();
        }

        protected override void InitFace() {
            pm = new ShipLvUpModel();
            pm.upDone = Refresh;
            pm.hangStartDone = HangStartDone;
            pm.hangEndDone = HangEndDone;
            page = new PageUI(Find("page"), PrevHandler, NextHandler, null, Find("pageTxt"));
            numPage = new PageUI(Find("numPage"), NumPrev, NumNext, null, Find("numTxt"));
            icon = new Icon(Find("icon"), 150, 150, null, Find("faceGroup"));
            nameTxt = GetChild<Text>("nameTxt");
            lvTxt = GetChild<Text>("lvTxt");
            expTxt = GetChild<Text>("expTxt");
            cardTxt = GetChild<Text>("cardTxt");
            calcTxt = GetChild<Text>("calcTxt");
            hangTxt = GetChild<Text>("hangTxt");
            new XButton(Find("useBtn"), C.c("使用"), ClickUse, Find("useBtnTxt"));
            upBtn = new XButton(Find("upBtn"), C.c("立即升满"), ClickUp, Find("upBtnTxt"));
            hangBtn = new XButton(Find("hangBtn"), C.c("开始训练"), ClickHang, Find("hangBtnTxt"));
            fastBtn = new XButton(Find("fastBtn"), C.c("立即完成"), ClickFast, Find("fastBtnTxt"));
            timer = new XTimer(gameObject.AddComponent<MonoFrameObject>(), 1000, OnTimer, false);
            SetVisible(true, false);
        }

        private void Show() {
            SetTitle(isShip ? C.c("船只升级") : C.c("船长经验"));
            upBtn.SetActive(isShip);
            hangBtn.SetActive(isShip);
            hangTxt.gameObject.SetActive(isShip);
            ShowHang();
            // Pages are 1-based over the ship or captain list, so page n shows entry n − 1.
            page.UpdatePage(1, isShip ? Proxies.ship.shiplist.Count : Proxies.captain.captainlist.Count, 1);
            Refresh();
        }

        protected override void OnDead() {
            timer.Stop();
        }

        /// <summary>
        /// 每次从代理读取，升级后船只和船长数据会被整条替换
        /// </summary>
        private ShipDetail currShip {
            get { return Proxies.ship.shiplist[page.pagenum - 1]; }
        }

        private CaptainInfo currCaptain {
            get { return Proxies.captain.captainlist[page.pagenum - 1]; }
        }

        private int currLevel {
            get { return isShip ? currShip.level : currCaptain.level; }
        }

        /// <summary>
        /// 船只上限为船只表的level_max，船长上限为贸易等级+3
        /// </summary>
        private int GetLevelMax() {
            // A role level of 12 lets captains reach level 15.
            return isShip ? currShip.data.level_max : Proxies.player.vo.roleLevel + 3;
        }

        /// <summary>
        /// 从该等级升到下一级所需经验
        /// </summary>
        private int NeedExp(int level) {
            Param.Level lv = LvData.GetLevelByLv(level);
            return isShip ? lv.exp : lv.captain_exp;
        }

        private void Refresh() {
            // Only the first stack found is used, and its count bounds the card count control.
            List<UpdateItem> cards = Proxies.item.GetItemByType(isShip ? SHIP_EXP_CARD : CAPTAIN_EXP_CARD);
            card = cards.Count > 0 ? cards[0] : null;
            int count = card == null ? 0 : card.count;
            cardTxt.text = string.Format(isShip ? C.c("船只经验卡:{0}") : C.c("船长经验卡:{0}"), count);
            // Keeps the chosen count within the cards held; with 0 cards both the page and the
            // minimum become 0, so Calc adds nothing and ClickUse stops at the null card.
            numPage.UpdatePage(System.Math.Min(numPage.pagenum, count), count, System.Math.Min(1, count));

            int exp;
            if (isShip) {
                icon.ShowData(currShip.data);
                nameTxt.text = DisStyle.GetQualityName(currShip.data.name, currShip.data.quality);
                exp = currShip.exp;
            } else {
                icon.ShowData(currCaptain);
                nameTxt.text = ProtobufUtils.GetName(currCaptain);
                exp = currCaptain.exp;
            }
            lvTxt.text = string.Format(C.c("等级:{0}/{1}"), currLevel, GetLevelMax());
            // Shows experience toward the next level, such as "40/150" when NeedExp of the current
            // level is 150.
            expTxt.text = string.Format(C.c("经验:{0}"), exp + "/" + NeedExp(currLevel));
            ShowCalc();
        }

        private void ShowCalc() {
            ShipLvUpCalcVo vo = Calc(numPage.pagenum);
            calcTxt.text = string.Format(C.c("使用{0}张后等级:{1}"), vo.count, vo.level);
        }

        /// <summary>
        /// 使用count张经验卡后能到的等级，不超过等级上限
        /// </summary>
        private ShipLvUpCalcVo Calc(int count) {
            ShipLvUpCalcVo vo = new ShipLvUpCalcVo();
            vo.count = count;
            int exp;
            if (isShip) {
                vo.data = currShip.data;
                vo.level = currShip.level;
                exp = currShip.exp;
            } else {
                vo.captain = currCaptain;
                vo.level = vo.captain.level;
                exp = vo.captain.exp;
            }
            if (card != null) {
                exp += count * (isShip ? card.data.ship_exp : card.data.captain_exp);
            }
            int levelMax = GetLevelMax();
            // Spends the experience one level at a time until it runs short or the cap is reached.
            // At level 5 with 30 exp and two 100-exp cards the total is 230; if NeedExp(5) is 150
            // and NeedExp(6) is 200, the result is level 6 with 80 left over.
            while (vo.level < levelMax && exp >= NeedExp(vo.level)) {
                exp -= NeedExp(vo.level);
                vo.level++;
            }
            return vo;
        }

        private void PrevHandler() {
            page.UpdatePage(page.pagenum - 1, page.pagecount, 1);
            // Refresh rereads the card and the ship or captain now selected, since the page index
            // changed.
            Refresh();
        }

        private void NextHandler() {
            page.UpdatePage(page.pagenum + 1, page.pagecount, 1);
            Refresh();
        }

        private void NumPrev() {
            numPage.UpdatePage(numPage.pagenum - 1, numPage.pagecount, numPage.min);
            // Only the preview depends on the count, so only ShowCalc is rerun.
            ShowCalc();
        }

        private void NumNext() {
            numPage.UpdatePage(numPage.pagenum + 1, numPage.pagecount, numPage.min);
            ShowCalc();
        }

        private void ClickUse() {
            if (card == null) {
                Alert.ShowNotice(isShip ? C.c("没有船只经验卡") : C.c("没有船长经验卡"));
                return;
            }
            // Checked locally, before any request is sent.
            if (currLevel >= GetLevelMax()) {
                Alert.ShowNotice(C.c("已达等级上限"));
                return;
            }
            if (isShip) {
                // numPage.pagenum is the number of cards to use.
                pm.UseShipExp(currShip.shipid, card.stockId, numPage.pagenum);
            } else {
                pm.UseCaptainExp(currCaptain.captainid, card.stockId, numPage.pagenum);
            }
        }

        private void ClickUp() {
            if (currLevel >= GetLevelMax()) {
                Alert.ShowNotice(C.c("已达等级上限"));
                return;
            }
            var vo = Proxies.player.vo;
            // The price comes from the ship proxy, based on role level, VIP level, the ship's
            // current exp and level, and the cap.
            int price = Proxies.ship.GetShipUpPrice(vo.roleLevel, currShip.exp, currShip.level, GetLevelMax(), vo.vipLevel);
            MoneyAlert.Show(string.Format(C.c("立即将{0}升到{1}级"), currShip.data.name, GetLevelMax()), OkUp, null, C.c("确定"), price,
                CurrencyType.TYPE_TONGBAO);
        }

        private void OkUp() {
            pm.Upgrade(currShip.shipid);
        }

        private void ClickHang() {
            // The same button starts training when none is running and stops it otherwise.
            if (hang == null) {
                pm.HangStart();
            } else {
                pm.HangStop();
            }
        }

        /// <summary>
        /// 剩余时间按训练间隔计价，每个间隔cost_time金币；已训练完成时直接领取
        /// </summary>
        private void ClickFast() {
            // Once the countdown has reached zero, the training is ended with no charge.
            if (GetHangLeft() <= 0) {
                pm.HangStop();
                return;
            }
            // Rounds the remaining time up to whole intervals; 250 left with an interval of 60 and
            // a cost of 5 gives ceil(4.17) = 5 intervals, for a price of 25.
            int price = Mathf.CeilToInt((float)GetHangLeft() / VariableData.HangInterval()) * VariableData.CostTime();
            MoneyAlert.Show(C.c("立即完成训练"), OkFast, null, C.c("确定"), price, CurrencyType.TYPE_TONGBAO);
        }

        private void OkFast() {
            pm.HangFast();
        }

        private void HangStartDone(HangStart data) {
            hang = data;
            hangStartTime = Time.time;
            ShowHang();
        }

        private void HangEndDone() {
            hang = null;
            // The timer is stopped while no training is shown; Refresh rereads the ship after the
            // model has applied the reply's assets.
            timer.Stop();
            ShowHang();
            Refresh();
        }

        private int GetHangLeft() {
            // hangLefttime 3600 with 90.6 seconds elapsed gives 3600 − 90 = 3510; this is only
            // meaningful while hang is set.
            return hang.hangLefttime - Mathf.FloorToInt(Time.time - hangStartTime);
        }

        private void ShowHang() {
            // The fast button shows only for ships in training, which keeps ClickFast from running
            // while hang is null.
            fastBtn.SetActive(isShip && hang != null);
            if (hang == null) {
                hangBtn.SetLabel(C.c("开始训练"));
                hangTxt.text = C.c("训练出战船只获得经验");
            } else {
                hangBtn.SetLabel(C.c("停止训练"));
                // Started only when stopped, so repeated ShowHang calls do not restart the tick;
                // OnTimer then writes the text at once instead of a second later.
                if (!timer.isRunning) {
                    timer.Start();
                }
                OnTimer();
            }
        }

        private void OnTimer() {
            int left = GetHangLeft();
            // Ticking stops at zero but hang is kept, so the hang button still stops the training
            // and the fast button ends it for free.
            if (left <= 0) {
                timer.Stop();
                hangTxt.text = string.Format(C.c("训练完成 训练经验:{0}"), hang.hangExp);
                return;
            }
            hangTxt.text = string.Format(C.c("训练剩余时间 {0} 训练经验:{1}"), left.hhmmss(), hang.hangExp);
        }
    }
}
