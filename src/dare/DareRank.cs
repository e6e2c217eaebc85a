/*
 * Shows the full challenge ranking one page at a time. DareRankModel requests a page, and its
 * rankDone callback, set in InitFace, reaches DataDone. DataDone grows a pool of rows cloned from
 * the first one, fills or hides them, and updates the pager from the page numbers in the reply.
 * The panel becomes visible only after the first page arrives; the previous and next buttons
 * change page.pagenum and request again.
 */
using System.Collections.Generic;
using dare.model;
using framework.gui;
using framwork.cc;
using managers.constant;
using messages.down;
using UnityEngine;
using UnityEngine.UI;
using uihandler;

namespace dare
{
    public class DareRank : Panel
    {
        /// <summary>
        /// Created with the panel; its rankDone is wired in InitFace, before OnLive sends the first
        /// request.
        /// </summary>
        private DareRankModel pm = new DareRankModel();
        /// <summary>
        /// Vertical spacing between rows along the anchored position.
        /// </summary>
        private const int space = 72;
        private List<DareAllRankItem> items;
        private Transform baseTxtG;
        private PageUI page;

        public static void Show()
        {
            InitPanel<DareRank>("dareRank", MonoWapper.LayerDistance.Lv2);
        }

        protected override void InitFace()
        {
            SetTitle(C.c("完整排名"));
            pm.rankDone = DataDone;
            baseTxtG = Find("txtG");
            items = new List<DareAllRankItem>(10);
            items.Add(new DareAllRankItem(baseTxtG));
            page = new PageUI(Find("page"), PrevHandler, NextHandler, null, Find("pageTxt"));
            GetChild<Text>("t0").text = C.c("总排名");
            GetChild<Text>("t1").text = C.c("玩家名");
            GetChild<Text>("t2").text = C.c("势力");
            GetChild<Text>("t3").text = C.c("势力排名");
            // Placeholder pager state until the first reply supplies the real page numbers.
            page.UpdatePage(1, 1,1);

        }

        protected override void OnLive()
        {
            base.OnLive();
            pm.DareRankList(page.pagenum);
        }

        private void DataDone(DareRankList data)
        {
            DareAllRankItem first = items[0];

            // Row i is cloned from row 0 and moved down by i * 72; a first 10-entry page creates
            // rows 1-9 at 72 to 648 below row 0.
            for (int i = items.Count; i < data.ranklist.Count; i++)
            {
                GameObject f = Object.Instantiate(first.gameObject, first.transform.parent, false);
                DareAllRankItem item = new DareAllRankItem(f.transform);
                Vector2 pos = first.rect.anchoredPosition;
                pos.y -= i * space;
                item.rect.anchoredPosition = pos;
                items.Add(item);

            }

            // Rows beyond this reply's count are hidden, since a page can be shorter than an
            // earlier one.
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                if (data.ranklist.Count > i)
                {
                    item.ShowData(data.ranklist[i]);
                    item.SetActive(true);
                }
                else
                {
                    item.SetActive(false);
                }
            }
            // The reply's page number and count overwrite the pager, so the shown page follows
            // what the server returned.
            page.UpdatePage(data.pagenum,data.pagecount,1);
            SetVisible(true, false);
        }

        protected override void OnDead()
        {
            base.OnDead();
            SetVisible(false, false);
        }

        private void PrevHandler()
        {
            // The page number changes before the request, and DataDone later resets it from the
            // reply.
            page.pagenum--;
            pm.DareRankList(page.pagenum);
        }

        private void NextHandler()
        {
            page.pagenum++;
            pm.DareRankList(page.pagenum);
        }


        
    }

    class DareAllRankItem : UIItem
    {
        private Text rankTxt;
        private Text campRankTxt;
        private Text nameTxt;
        private Text campTxt;

        public DareAllRankItem(Transform transformV) : base(transformV)
        {
            // Columns are taken by child order: 0 total rank, 1 name, 2 camp, 3 camp rank;
            // reordering the child transforms changes what each column shows.
            rankTxt = transform.GetChild(0).GetComponent<Text>();
            nameTxt = transform.GetChild(1).GetComponent<Text>();
            campTxt = transform.GetChild(2).GetComponent<Text>();
            campRankTxt = transform.GetChild(3).GetComponent<Text>();
        }

        public void ShowData(DareRankList.RankInfo rankInfo)
        {
            SetActive(true);
            rankTxt.text = rankInfo.rank.ToString();
            nameTxt.text = uihandler.DisStyle.GetRoleName(rankInfo.rolename, null, true);
            campTxt.text = CampType.GetCampName(rankInfo.campid);
            campRankTxt.text = rankInfo.rank2.ToString();
        }
    }
}
