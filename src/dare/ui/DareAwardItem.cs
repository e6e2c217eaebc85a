/*
 * Displays one reward row: a rank label, the reward icons, and a marker shown when the row matches
 * the player's rank and level. The row spans three transforms (text, icons and background), so
 * SetActive toggles all three.
 */
using System;
using System.Collections.Generic;
using framework.gui;
using framwork.cc;
using managers;
using managers.data;
using messages.down;
using static protobufdata.Param;
using UnityEngine;
using uihandler;
using uihandler.vo;

namespace dare.ui
{
    public class DareAwardItem:UIItem
    {
        private Transform iconG;

        private Transform bg;
        private List<uihandler.Icon> iconList;
        private UnityEngine.UI.Text txt;
        private UnityEngine.UI.Text txt1;

        public DareAwardItem(Transform baseTxtG, Transform baseIconG, Transform faceGroup,Transform baseBg) : base(baseTxtG)
        {
            iconG = baseIconG;
            bg = baseBg;
            txt = GetChild<UnityEngine.UI.Text>("txt");
            txt1 = GetChild<UnityEngine.UI.Text>("txt1");

            txt1.text = C.c("当前奖励");

            Transform tG = Find("iconTxtG");

            // Icon i pairs child i of the icon group with child i of iconTxtG, so both need the
            // same number of children.
            iconList = new List<uihandler.Icon>(iconG.childCount);

            for (int i = 0; i < iconG.childCount; i++)
            {
                var icon = new uihandler.Icon(iconG.GetChild(i), 100, 100, tG.GetChild(i), faceGroup);
                iconList.Add(icon);
            }
        }

        public override void SetActive(bool bl)
        {
            base.SetActive(bl);
            iconG.gameObject.SetActive(bl);
            bg.gameObject.SetActive(bl);
        }

        public void Show(protobufdata.Param.DareAward award,int rank,int lv)
        {
            // Shown first because the pool may have hidden this row for a shorter tab.
            SetActive(true);
            List<UpdateItem> items = new List<UpdateItem>(award.item.Count);

            foreach (var itemCount in award.item)
            {
                var item = new UpdateItem();
                item.itemsn = itemCount.itemsn;
                item.count = itemCount.count;
                items.Add(item);
            }

            string v;
            // Equal bounds print a single rank: [1,1] gives 1, while [4,10] gives 4-10.
            if (award.rank[0] == award.rank[1])
            {
                v = award.rank[0].ToString();
            }
            else
            {
                v = award.rank[0] + "-" + award.rank[1];
            }

            txt.text = string.Format(C.c("第{0}名"), v);

            // All four bounds are inclusive: at rank 5 and level 30 an entry with rank [4,10] and
            // level [20,39] is marked, while rank 11 would not be.
            bool bl = award.rank[0] <= rank && rank <= award.rank[1] && award.level[0] <= lv && lv <= award.level[1];
            txt1.gameObject.SetActive(bl);
            DisStyle.ShowAwardIcons(new AwardIconVo { iconList = this.iconList, items = items });
        }
    }
}
