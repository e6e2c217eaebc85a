/*
 * Shows the challenge reward tables, one tab per level range. InitFace groups the
 * CampFightData.dareAward entries by their level pair into dict, keeping labels and levels
 * parallel to the tab index. OnLive picks the tab whose range holds the player's level, and
 * SelectHandler fills the scroll content with one row per entry of that tab. The rank given to
 * Show is passed to each row so the row can mark the reward that applies.
 */
using System.Collections.Generic;
using dare.ui;
using framework.gui;
using framwork.cc;
using managers;
using managers.data;
using static protobufdata.Param;
using UnityEngine;
using uihandler;

namespace dare
{
    public class DareAward : Panel
    {
        private TabGroup tab;
        /// <summary>
        /// Keyed by the formatted level label, so entries with the same level pair share one tab
        /// and keep config order.
        /// </summary>
        private Dictionary<string, List<protobufdata.Param.DareAward>> dict;
        private List<string> labels;
        /// <summary>
        /// Level pair of each label, at the same index as labels and as the tab.
        /// </summary>
        private List<List<int>> levels;
        private RectTransform contentRect;
        private int rank;
        /// <summary>
        /// Vertical distance between reward rows, also used as the per-row height when sizing the
        /// content.
        /// </summary>
        private int spY = 170;
        private Transform faceGroup;

        private Transform baseBg;
        private Transform baseTxtG;
        private Transform baseIconG;

        /// <summary>
        /// Pool of rows; it starts with the row built from the template children and only grows,
        /// with surplus rows hidden.
        /// </summary>
        private List<DareAwardItem> itemList;

        public static void Show(int rank)
        {
            var win = InitPanel<DareAward>("dareaward",MonoWapper.LayerDistance.Lv2);
            win.rank = rank;
        }

        protected override void InitFace()
        {
            SetTitle("打开排名奖励");
            GetChild<UnityEngine.UI.Text>("t0").text = C.c("贸易等级越高，奖励越好");
            dict = new Dictionary<string, List<protobufdata.Param.DareAward>>();
            labels = new List<string>();
            levels = new List<List<int>>();

            // The loop runs max from 0 up to Count-1, so every entry of dareAward is read; an
            // empty list produces no tabs.
            for (int i = CampFightData.dareAward.Count,max=0; max < i; max++)
            {
                var award = CampFightData.dareAward[max];
                string label = string.Format(C.c("{0}-{1}级"), award.level[0], award.level[1]);
                // The first time a level pair is seen it becomes a new tab, in order of first
                // appearance.
                if (!dict.ContainsKey(label))
                {
                    dict[label] = new List<protobufdata.Param.DareAward>();
                    labels.Add(label);
                    levels.Add(award.level);
                }
                dict[label].Add(award);

            }

            tab = new TabGroup(Find("tabGroup"), SelectHandler, Find("tabTxtG"));
            tab.SetData(labels.ToArray());

            var content = Find("body/view/content");
            contentRect = content.GetComponent<RectTransform>();


            baseBg = content.Find("bgGroup").GetChild(0);
            baseTxtG = content.Find("txtGroup").GetChild(0);
            baseIconG = content.Find("iconGroup").GetChild(0);
            faceGroup = content.Find("faceGroup");

            // The template row itself becomes row 0; SelectHandler clones the same template pieces
            // for later rows.
            var item = new DareAwardItem(baseTxtG, baseIconG, faceGroup, baseBg);
            itemList = new List<DareAwardItem>();
            itemList.Add(item);
        }

        protected override void OnLive()
        {
            base.OnLive();

            SetVisible(true, false);

            for (int i = 0; i < levels.Count; i++)
            {
                List<int> level = levels[i];
                // Both bounds are inclusive: with ranges [1,20] and [21,40], level 20 picks tab 0
                // and level 21 picks tab 1.
                if (level[0] <= Proxies.player.vo.roleLevel && Proxies.player.vo.roleLevel <= level[1])
                {
                    tab.Select(i, false);
                    break;
                }
            }

            // Falls back to the first tab when no range holds the player's level.
            if (tab.IsSelectedNone())
            {
                tab.Select(0, false);
            }
        }

        private void SelectHandler(int idx)
        {
            string label = labels[idx];
            List<protobufdata.Param.DareAward> awards = dict[label];
            int count = awards.Count;


            // Example: 3 entries with spY 170 give a content height of 510.
            contentRect.sizeDelta = new Vector2(contentRect.sizeDelta.x, count * spY);

            // Only missing rows are created. Row i is cloned from the template pieces and moved
            // down by i * spY, so rows 1 and 2 sit 170 and 340 below row 0.
            for (int i = itemList.Count; i < count; i++)
            {
                float offset = i * spY;

                Transform bg = Object.Instantiate(baseBg, baseBg.parent);
                Transform iconG = Object.Instantiate(baseIconG, baseIconG.parent);
                Transform txt = Object.Instantiate(baseTxtG, baseTxtG.parent);
                Vector3 localPosition;
                localPosition = baseBg.localPosition;
                localPosition.y -= offset;
                bg.localPosition = localPosition;
                localPosition = baseIconG.localPosition;
                localPosition.y -= offset;
                iconG.localPosition = localPosition;
                localPosition = baseTxtG.localPosition;
                localPosition.y -= offset;
                txt.localPosition = localPosition;


                var item = new DareAwardItem(txt, iconG, faceGroup, bg);
                itemList.Add(item);
            }

            int myLevel = Proxies.player.vo.roleLevel;

            for (int i = 0; i < itemList.Count; i++)
            {
                var item = itemList[i];

                // Rows past this tab's entry count are hidden but kept for tabs with more entries.
                if (awards.Count > i)
                {
                    item.Show(awards[i], rank, myLevel);
                }
                else
                {
                    item.SetActive(false);
                }
            }
        }
    }
}
