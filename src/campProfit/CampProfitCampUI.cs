/*
 * One camp's column in the trade war ranking: a pager over ranking pages and a fixed set of row
 * widgets. Page requests go through the watch callback with this camp's id, so the owner adds the
 * day and results come back through Show. The pager changes only when Show brings the server's
 * page number and count.
 */
using System;
using System.Collections.Generic;
using framwork.cc;
using managers;
using managers.constant;
using messages;
using messages.down;
using static protobufdata.Param;
using sea.module.campProfit.model;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using uihandler;

namespace campProfit {
    public class CampProfitCampUI : UIItem {
        private PageUI page;
        private CampProfitModel pm;
        private Action<int, int> watch;
        public int camp;
        private Text moneyTxt;
        private List<CampProfitRoleItem> list;

        public CampProfitCampUI(int camp, Transform v, Transform pageT, Transform pageTxt, Action<int, int> watch) :
            base(v) {
            this.watch = watch;
            this.camp = camp;
            page = new PageUI(pageT, PrevHandler, NextHandler, null, pageTxt);
            GetChild<Text>("campTxt").text = CampType.GetCampName(camp);
            GetChild<Text>("t0").text = C.c("排名");
            GetChild<Text>("t1").text = C.c("玩家");
            GetChild<Text>("t2").text = C.c("今日获利");
            moneyTxt = GetChild<Text>("moneyTxt");

            // The pager starts as page 1 of 1 until the first response arrives.
            page.UpdatePage(1, 1, 1);
            Transform group = Find("list");

            list = new List<CampProfitRoleItem>(group.childCount);

            for (int i = 0; i < group.childCount; i++) {
                Transform child = group.GetChild(i);
                list.Add(new CampProfitRoleItem(child));
            }

            // The first page is requested straight away, so the owner's model callbacks must
            // already be set.
            watch(camp, page.pagenum);
        }

        private void PrevHandler() {
            // Only a request goes out here; page.pagenum stays the same until Show applies the
            // response.
            watch(camp, page.pagenum - 1);
        }

        private void NextHandler() {
            watch(camp, page.pagenum + 1);
        }

        public void Show(CampProfitWatch data) {
            page.UpdatePage(data.pagenum, data.pagecount, 1);
            moneyTxt.text = data.profit.ToString();
            for (int i = 0; i < list.Count; i++) {
                CampProfitRoleItem item = list[i];
                // Rows past the end of ranklist are hidden; CampProfitRoleItem.Show turns a row
                // back on when it is reused.
                if (data.ranklist.Count > i) {
                    item.Show(data.ranklist[i]);
                } else {
                    item.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// One ranking row. Show activates the row itself, because CampProfitCampUI.Show may have
    /// hidden it for a shorter page.
    /// </summary>
    class CampProfitRoleItem : UIItem {
        private Text moneyTxt;
        private Text roleTxt;
        private Text rankTxt;

        public CampProfitRoleItem(Transform transformV) : base(transformV) {
            rankTxt = GetChild<Text>("rankTxt");
            roleTxt = GetChild<Text>("roleTxt");
            moneyTxt = GetChild<Text>("moneyTxt");
        }

        public void Show(CampProfitWatch.RankInfo data) {
            gameObject.SetActive(true);
            rankTxt.text = data.rank.ToString();
            roleTxt.text = DisStyle.GetRoleName(data.name, data.server, true);
            moneyTxt.text = data.money.ToString();
        }
    }
}
