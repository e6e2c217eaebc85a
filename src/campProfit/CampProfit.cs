/*
 * Panel for the daily trade war. It shows the winning camp's champion and, for each camp, a page
 * of the profit ranking, with a day pager where 0 is today. InitFace sets the model callbacks
 * first, because the two CampProfitCampUI instances send their first page request from their
 * constructors. Changing the day asks for page 1 of both camps again. WathDone brings the pager in
 * line with the day and day count in each response and passes the data to the matching camp view.
 */
using framwork.cc;
using framework.gui;
using managers;
using managers.constant;
using messages.down;
using static protobufdata.Param;
using sea.module.campProfit.model;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using uihandler;
using Transform = UnityEngine.Transform;

namespace campProfit {
    public class CampProfit : Panel {
        private Text roleTxt;
        private Text moneyTxt;
        private Image campImg2;
        private Image campImg1;
        private Text introTxt;
        private PageUI page;
        private Text pageTxt;
        private CampProfitModel pm = new CampProfitModel();
        private CampProfitCampUI camp2;
        private CampProfitCampUI camp1;

        public static void Show() {
            InitPanel<CampProfit>("campProfit", MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace() {
            // These callbacks must be set before the camp views are built, because their
            // constructors already call WatchCamp.
            pm.championDone = ChampionDone;
            pm.watchDone = WathDone;
            SetTitle(C.c("贸易战"));
            roleTxt = GetChild<Text>("roleTxt");
            moneyTxt = GetChild<Text>("moneyTxt");
            campImg2 = GetChild<Image>("campImg2");
            campImg1 = GetChild<Image>("campImg1");
            introTxt = GetChild<Text>("introTxt");

            page = new PageUI(Find("page"), PrevHandler, NextHandler, null, null);
            pageTxt = GetChild<Text>("pageTxt");

            camp2 = new CampProfitCampUI(2, Find("camp2"), Find("camp2Page"), Find("pageTxt2"), WatchCamp);
            camp1 = new CampProfitCampUI(1, Find("camp1"), Find("camp1Page"), Find("pageTxt1"), WatchCamp);

            pm.CampProfitChampion();
            GetChild<Text>("tipsTxt").text = C.c("每天0点贸易战胜方势力的玩家可以获得贸易战奖励");
            // The day pager starts at day 0, which is today, with a count of 7.
            page.UpdatePage(0, 7, 0);
            pageTxt.text = C.c("今日贸易情况");
        }

        /// <summary>
        /// The label changes only when the day changes; for example, pageNum 2 gives the "days ago"
        /// text with 2. The pager redraws only when the day or the count differs.
        /// </summary>
        private void UpdatePage(int pageNum, int pageCount) {
            if (pageNum != page.pagenum) {
                pageTxt.text = pageNum == 0 ? C.c("今日贸易情况") : string.Format(C.c("{0}日前贸易情况"), pageNum);
            }

            if (pageNum != page.pagenum || pageCount != page.pagecount) {
                page.UpdatePage(pageNum, pageCount, 0);
            }
        }

        protected override void OnLive() {
        }

        private void ChampionDone(CampProfitChampion data) {
            SetVisible(true, false);
            roleTxt.text = data.rolename;
            bool isW2 = data.winCampid == 2;
            campImg2.gameObject.SetActive(isW2);
            campImg1.gameObject.SetActive(!isW2);
            moneyTxt.text = data.profit.ToString();
            introTxt.text = string.Format(C.c("(总共获得过{0}次贸易冠军)"), data.num);
        }

        private void PrevHandler() {
            // The pager is moved before the requests, because WatchCamp sends page.pagenum as the
            // day.
            UpdatePage(page.pagenum - 1, page.pagecount);
            WatchCamp(2, 1);
            WatchCamp(1, 1);
        }

        private void NextHandler() {
            UpdatePage(page.pagenum + 1, page.pagecount);
            WatchCamp(2, 1);
            WatchCamp(1, 1);
        }

        private void WatchCamp(int campid, int pagenum) {
            pm.CampProfitWatch(campid, pagenum, page.pagenum);
        }

        private void WathDone(CampProfitWatch data) {
            // The server's day and day count overwrite the pager, so a response can move the
            // pager.
            UpdatePage(data.day, data.daycount);
            // Any campid other than camp1's goes to camp2.
            if (data.campid == camp1.camp) {
                camp1.Show(data);
            } else {
                camp2.Show(data);
            }
        }

        protected override void OnDead() {
        }
    }
}
