/*
 * Shows the ranked challenge screen: the top player, the next ranked opponents with challenge
 * buttons, the rewards for yesterday's rank, recent battle messages and a cooldown countdown.
 * InitFace builds the widgets once and hands three callbacks to a DareModel. OnLive then calls
 * pm.Init, whose reply arrives in EnterDone. EnterDone stores the DareEnter data that RefreshMsg
 * and the award-info, history and watch handlers read later. Pushed messages reach UpdateMsg, and
 * claimed rewards reach ShowAwardStatus, through the same model. OnDead stops the timer and calls
 * pm.Clear, so each show/hide pair registers and drops the model's listeners once.
 */
using System.Collections.Generic;
using System.Text;
using dare.model;
using dare.ui;
using framework.gui;
using framework.service;
using framework.utils;
using framwork.cc;
using managers;
using managers.constant;
using managers.vo;
using messages;
using messages.down;
using service.events;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using utils;

namespace dare
{
    public class Dare : Panel
    {
        /// <summary>
        /// Model that sends every request for this panel; its callbacks are set in InitFace before
        /// OnLive's pm.Init, because the enter reply calls enterDone.
        /// </summary>
        private DareModel pm;

        private UnityEngine.UI.Text cdTxt;
        private UnityEngine.UI.Text historyTxt;
        private UnityEngine.UI.Text topRoleTxt;

        private List<DareRankItem> rankItems;
        private List<uihandler.Icon> icons;


        private TextMeshProUGUI topPowerTxt;
        private UnityEngine.UI.Text awardStatusTxt;
        private factory.ui.ShipFace shipFace;
        private uihandler.XButton awardBtn;
        private UnityEngine.UI.Text role2Txt;
        /// <summary>
        /// Latest DareEnter reply; null until the first EnterDone, and replaced whole on each
        /// re-fetch (the model re-fetches on every rank-update push).
        /// </summary>
        private DareEnter data;
        private XTimer timer;
        /// <summary>
        /// Time.time at the moment the current lefttime arrived; OnTimer subtracts the whole
        /// seconds elapsed since then from lefttime.
        /// </summary>
        private float lastTime;
        private uihandler.XButton watchBtn;
        private Text tipsTxt;

        public static void Show()
        {
            InitPanel<Dare>("dare", MonoWapper.LayerDistance.Lv1);
        }

        private UnityEngine.UI.Text myRankTxt;
        protected override void InitFace()
        {
            SetTitle(C.c("排名赛"));
            pm = new DareModel();
            pm.msgUpdate = UpdateMsg;
            pm.enterDone = EnterDone;
            pm.refreshAward = ShowAwardStatus;
            GetChild<UnityEngine.UI.Text>("t0").text = C.c("巅峰之战");

            shipFace = new factory.ui.ShipFace(GetChild<Image>("shipPic"));
            cdTxt = GetChild<UnityEngine.UI.Text>("cdTxt");
            historyTxt = GetChild<UnityEngine.UI.Text>("historyTxt");

            topRoleTxt = GetChild<UnityEngine.UI.Text>("topRoleTxt");
            topPowerTxt = GetChild<TextMeshProUGUI>("topPowerTxt");
            awardStatusTxt = GetChild<UnityEngine.UI.Text>("awardStatusTxt");
            myRankTxt = GetChild<UnityEngine.UI.Text>("myRankTxt");

            awardStatusTxt.text = C.c("已领取");
            new uihandler.XButton(Find("dareTopBtn"), C.c("挑战"), ClickDareTop, Find("dareTopBtnTxt"));
            awardBtn = new uihandler.XButton(Find("awardBtn"), C.c("领取"), ClickAward, Find("awardBtnTxt"));

            watchBtn = new uihandler.XButton(Find("watchBtn"), C.c("观战"), ClickWatch, Find("watchBtnTxt"));
            new uihandler.XButton(Find("historyBtn"), C.c("查看记录"), ClickHistory, Find("historyBtnTxt"));
            new uihandler.XButton(Find("rankBtn"), C.c("完整排名"), ClickRank, Find("rankBtnTxt"));


            role2Txt = GetChild<UnityEngine.UI.Text>("role2Txt");

            var rankIconG = Find("rankIconG");
            var rankTxtG = Find("rankTxtG");
            var nameTxtG = Find("nameTxtG");
            var powerTxtG = Find("powerTxtG");
            var btnG = Find("btnG");
            var btnTxtG = Find("btnTxtG");
            tipsTxt = GetChild<Text>("tipsTxt");

            int count = rankIconG.childCount;
            rankItems = new List<DareRankItem>(count);

            // Slot i is assembled from the i-th child of each of the six parallel groups, so every
            // group needs at least as many children as rankIconG; child order decides which slot
            // shows which ranked entry.
            for (int i = 0; i < count; i++)
            {
                var item = new DareRankItem(rankIconG.GetChild(i), rankTxtG.GetChild(i), nameTxtG.GetChild(i), powerTxtG.GetChild(i), btnG.GetChild(i), btnTxtG.GetChild(i), DareAct);
                rankItems.Add(item);
            }


            var iconsRoot = Find("iconG");
            var facesRoot = Find("faceGroup");
            var iconTxtRoot = Find("iconTxtG");

            count = iconsRoot.childCount;
            icons = new List<uihandler.Icon>(count);

            // Icon i pairs child i of iconG with child i of iconTxtG, so both groups need the same
            // count; all icons share facesRoot.
            for (int i = 0; i < count; i++)
            {
                var icon = new uihandler.Icon(iconsRoot.GetChild(i), 100, 100, iconTxtRoot.GetChild(i), facesRoot);
                icons.Add(icon);
            }

            GetChild<Button>("awardInfoBtn").onClick.AddListener(ClickAwardInfo);

            // EnterDone starts this only when a cooldown remains and it is not already running;
            // OnTimer stops it once the countdown reaches zero.
            timer = new XTimer(gameObject.AddComponent<MonoFrameObject>(), 1000, OnTimer, false);

        }

        private void ClickAwardInfo()
        {
            // Uses the current rank from the last enter reply, so it needs EnterDone to have run.
            DareAward.Show(data.rank);
        }

        private void DareAct(DareEnter.RankInfo info)
        {
            // Challenges the rank of the clicked row; false asks for a normal challenge, and the
            // model resends with true only after the player accepts the cost alert.
            pm.Dare(info.rank, false);
        }

        private void ClickDareTop()
        {
            // Rank 1 is the top player, who is shown apart from the list.
            pm.Dare(1, false);
        }

        protected override void OnLive()
        {

            // A finished challenge leaves its result on Proxies.fight; it is read once here and
            // then cleared, so reopening the panel does not replay the rank-up animation.
            if (Proxies.fight.dareEndData != null)
            {
                if (Proxies.fight.dareEndData.win == 1)
                {
                    //胜利
                    int rank = Proxies.fight.dareEndData.rank;
                    Proxies.ani.ShowDareUp(-1, rank);
                }
                Proxies.fight.dareEndData = null;
            }

            // Registers the push listeners and requests fresh data; the panel becomes visible only
            // later, in EnterDone.
            pm.Init();
        }

        protected override void OnDead()
        {
            timer.Stop();
            // Removes the listeners and sends the leave message, undoing pm.Init.
            pm.Clear();
            SetVisible(false,false);
        }

        private void EnterDone(DareEnter data)
        {
            this.data = data;

            DareEnter.RankInfo topRankInfo = null;

            // ranklist[0] is treated as the top player. With an empty list the ship face is
            // hidden, power shows 0 and the name shows a placeholder.
            if (data.ranklist.Count > 0)
            {
                topRankInfo = data.ranklist[0];
            }
            if (topRankInfo != null)
            {
                shipFace.image.gameObject.SetActive(true);
                shipFace.Show(topRankInfo.shipmax);
                topPowerTxt.text = topRankInfo.power.ToString();
                topRoleTxt.text = topRankInfo.rolename;
            }
            else
            {
                shipFace.image.gameObject.SetActive(false);
                topPowerTxt.text = "0";
                topRoleTxt.text = C.c("无");
            }

            // Server entries (id, num) are copied into UpdateItem (itemsn, count), the shape
            // ShowAwardIcons takes.
            List<UpdateItem> items = new List<UpdateItem>(data.itemlist.Count);

            for (int i = 0; i < data.itemlist.Count; i++)
            {
                var d = data.itemlist[i];
                var item = new UpdateItem();
                item.itemsn = d.id;
                item.count = d.num;
                items.Add(item);
            }

            uihandler.DisStyle.ShowAwardIcons(new uihandler.vo.AwardIconVo { iconList = icons, items = items });
            ShowAwardStatus(data.awardStatus);
            tipsTxt.text = string.Format(C.c("您昨日排名第{0},可以领取以下奖励"), data.latestRank);

            RefreshList(data.ranklist);
            RefreshMsg();

            // Without a peak fight the watch button is hidden, which keeps ClickWatch from reading
            // a null peak.
            if (data.peak == null)
            {
                role2Txt.text = C.c("无");
                watchBtn.SetActive(false);
            }
            else
            {
                watchBtn.SetActive(true);
                role2Txt.text = uihandler.DisStyle.GetRoleName(data.peak.player2.name, null, true);
            }

            // lastTime is reset on every reply, so a re-fetch restarts the countdown from the new
            // lefttime. OnTimer runs at once so the text appears before the first tick.
            if (data.lefttime > 0)
            {
                if (!timer.isRunning)
                {
                    timer.Start();
                }
                lastTime = Time.time;
                OnTimer();
            }
            else
            {
                cdTxt.text = string.Empty;
            }

            myRankTxt.text = string.Format(C.c("当前排名:{0}"), data.rank);
            SetVisible(true, false);
        }

        private void RefreshMsg()
        {
            var sb = new StringBuilder(3);

            // Shows only the leading entries from GetRangeList(0, 3), each followed by a newline;
            // data.text keeps the newest first because UpdateMsg inserts at index 0.
            List<Fsa> list = data.text.GetRangeList(0, 3);

            for (int i = 0; i < list.Count; i++)
            {
                Fsa msg = list[i];
                sb.Append(Proxies.notice.GetFsa(msg) + "\n");
            }

            historyTxt.text = sb.ToString();
        }

        private void UpdateMsg(DareMsgUpdate msg)
        {
            // Inserting at the front keeps the newest message at the top, both of the three shown
            // here and of the list DareHistory receives.
            data.text.Insert(0, msg.text);

            RefreshMsg();
        }

        private void OnTimer()
        {
            // Example: lefttime 90 and 30.7 s since lastTime give passTime 30 and cd 60; once 90 s
            // or more have passed, cd is 0 or less and the timer stops with an empty label.
            int passTime = Mathf.FloorToInt(Time.time - lastTime);
            int cd = data.lefttime - passTime;

            if (cd <= 0)
            {
                timer.Stop();
                cdTxt.text = string.Empty;
                return;
            }
            cdTxt.text = string.Format(C.c("距离下次挑战时间 {0}"), cd.hhmmss());
        }

        private void RefreshList(List<DareEnter.RankInfo> ranklist)
        {
            for (int i = 0; i < rankItems.Count; i++)
            {
                // Index 0 is the top player shown above, so slot i shows ranklist[i + 1]. Example:
                // 4 entries and 5 slots fill slots 0-2 with entries 1-3 and hide slots 3 and 4.
                int index = i + 1;
                DareRankItem item = rankItems[i];
                if (ranklist.Count > index)
                {
                    item.ShowData(ranklist[index]);
                }
                else
                {
                    item.SetActive(false);
                }
            }
        }

        private void ShowAwardStatus(int status)
        {
            // Status 2 shows the claimed label and 1 shows the claim button; any other value hides
            // both.
            awardStatusTxt.gameObject.SetActive(status == 2);
            awardBtn.SetActive(status == 1);
        }

        private void ClickRank()
        {
            DareRank.Show();
        }

        private void ClickHistory()
        {
            // Passes the same list that UpdateMsg inserts into, together with the model used for
            // watch requests.
            DareHistory.Show(data.text, pm);
        }

        private void ClickWatch()
        {
            pm.FightWatch(data.peak.sid);
        }

        private void ClickAward()
        {
            pm.DareAward();
        }
    }
}
