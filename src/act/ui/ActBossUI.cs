/*
 * Shows a boss activity: the total bounty, the boss name and generation, its remaining life and a
 * paged damage ranking. ShowAct stores the reply and sets the page count. ShowRank then fills the
 * fixed set of ranking rows with the slice for the current page. The page buttons change the page
 * and call ShowRank again on the same stored data.
 */
using uihandler;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using framwork.cc;
using UnityEngine;
using System.Collections.Generic;
using managers;
using framework.utils;
using static protobufdata.Param;
using messages.down;
using utils;

namespace act.ui
{
    class ActBossRankItem
    {
        Text rankTxt;
        Text roleTxt;
        Text pTxt;
        public ActBossRankItem(Transform rankT, Transform roleT, Transform pT)
        {
            rankTxt = rankT.GetComponent<Text>();
            roleTxt = roleT.GetComponent<Text>();
            pTxt = pT.GetComponent<Text>();
        }

        public void SetActive(bool bl)
        {
            rankTxt.gameObject.SetActive(bl);
            roleTxt.gameObject.SetActive(bl);
            pTxt.gameObject.SetActive(bl);
        }

        public void Show(ActBossWatch.RankInfo info, int damageSum)
        {
            rankTxt.text = info.rank.ToString();
            roleTxt.text = DisStyle.GetRoleName(info.rolename);
            // Share of the total damage to two decimals: 1234 of 5000 gives 2468 after rounding,
            // shown as 24.68%.
            pTxt.text = (Mathf.RoundToInt(info.damage * 10000f / damageSum) / 100f).ToString("0.00") + "%";
        }
    }

    public class ActBossUI : UIItem
    {
        MoneyLabel money;
        Text bossTxt;
        List<ActBossRankItem> list;

        PageUI page;
        float lifeNum;
        RectTransform lifeBar;
        ActBossWatch data;
        Text lifeTxt;
        Transform lifeBg;
        public ActBossUI(Transform transformV) : base(transformV)
        {
            lifeBg = Find("lifeBg");
            lifeBar = GetChild<RectTransform>("lifeBar");
            // Full width of the life bar, taken once from the layout and used as the 100% width.
            lifeNum = lifeBar.sizeDelta.x;
            money = new MoneyLabel(Find("money"), Find("moneyTxt"));
            bossTxt = GetChild<Text>("bossTxt");
            lifeTxt = GetChild<Text>("lifeTxt");
            GetChild<Text>("t0").text = C.c("当前赏金总额");
            GetChild<Text>("t1").text = C.c("当前BOSS");
            GetChild<Text>("title0").text = C.c("排名");
            GetChild<Text>("title1").text = C.c("玩家");
            GetChild<Text>("title2").text = C.c("伤害");
            Transform rankTxtG = Find("rankTxtG");
            Transform roleTxtG = Find("roleTxtG");
            Transform pTxtG = Find("pTxtG");
            // The row count, and so the page size, is the number of rank text children; the role
            // and damage groups are paired with them by index.
            int count = rankTxtG.childCount;
            list = new List<ActBossRankItem>(count);
            for (int i = 0; i < count; i++)
            {
                ActBossRankItem item = new ActBossRankItem(rankTxtG.GetChild(i), roleTxtG.GetChild(i), pTxtG.GetChild(i));
                list.Add(item);
            }
            page = new PageUI(Find("page"), PrevHandler, NextHandler, null, Find("pageTxt"));
        }

        /// <summary>
        /// Moves one page back, updates the page display, then redraws the rows from the stored
        /// reply.
        /// </summary>
        void PrevHandler()
        {
            page.pagenum--;
            page.UpdatePage(page.pagenum, page.pagecount, 1);
            ShowRank();
        }
        void NextHandler()
        {
            page.pagenum++;
            page.UpdatePage(page.pagenum, page.pagecount, 1);
            ShowRank();
        }

        public void ShowAct(Activity act, ActBossWatch data)
        {
            this.data = data;
            money.ShowMoney(data.money);
            // Page count rounds up, so 23 entries over 10 rows give 3 pages; the display starts at
            // page 1.
            page.UpdatePage(1, Mathf.CeilToInt(data.ranklist.Count * 1f / list.Count), 1);

            string bossName = managers.data.FubenData.GetNpcName(data.fooId).name;
            bossTxt.text = string.Format(C.c("{0}{1}世"), bossName, data.num);
            // A zero lifemax hides the life bar and text, which also keeps the divisions below
            // from dividing by zero.
            if (data.lifemax == 0)
            {
                lifeBar.gameObject.SetActive(false);
                lifeBg.gameObject.SetActive(false);
                lifeTxt.gameObject.SetActive(false);
            }
            else
            {
                lifeBar.gameObject.SetActive(true);
                lifeBg.gameObject.SetActive(true);
                lifeTxt.gameObject.SetActive(true);
                // A life of 300 out of 1200 shows 25.00% and a bar a quarter of the full width.
                lifeTxt.text = (Mathf.RoundToInt(data.life * 10000f / data.lifemax) / 100f).ToString("0.00") + "%";
                lifeBar.sizeDelta = new Vector2(lifeNum * data.life / data.lifemax, lifeBar.sizeDelta.y);
            }
            ShowRank();
            SetActive(true);
        }

        void ShowRank()
        {
            int rankc = list.Count;
            // The slice starts at (pagenum - 1) * rows, so with 10-row pages page 2 starts at
            // entry 10; rows past the end of the slice are hidden.
            List<ActBossWatch.RankInfo> rangList = data.ranklist.GetRangeList((page.pagenum - 1) * rankc, rankc);
            for (int i = 0; i < rankc; i++)
            {
                ActBossRankItem item = list[i];
                if (rangList.Count > i)
                {
                    ActBossWatch.RankInfo info = rangList[i];
                    item.SetActive(true);
                    item.Show(info, data.damageSum);
                }
                else
                {
                    item.SetActive(false);
                }
            }
        }
    }
}
