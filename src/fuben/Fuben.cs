/*
 * Shows a horizontally scrolling row of entries for whichever tab is selected. InitFace finds six
 * parallel groups, each holding one template child, wraps those templates as the first FubenItem,
 * and labels the tabs from FubenData.fubenTab. OnLive hides the panel and calls pm.FubenUI;
 * ResultUI, set as the model's resultUI callback, fills the scrolling text and the count, shows
 * the panel, then selects a tab. SelectedTab keeps the entries of FubenData.fuben whose tab
 * matches, clones template sets spNum apart until there are enough items, fills or closes each
 * item and resizes the content. Clicking an item opens FubenAlert for its entry.
 */
using framework.gui;
using messages.down;
using static protobufdata.Param;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using uihandler;
using fuben.ui;
using fuben.model;
using framwork.cc;
using managers;
using managers.data;

namespace fuben
{
    public class Fuben : Panel
    {
        /// <summary>
        /// Grows only, so items cloned for a large tab are reused, or closed, for smaller tabs;
        /// index 0 always wraps the template transforms themselves.
        /// </summary>
        private List<FubenItem> itemList;
        private TabGroup tab;
        private TurnTextUI trunTxt;
        private FubenModel pm = new FubenModel();

        public Fuben()
        {

        }

        public static new void Show()
        {
            Panel.InitPanel<Fuben>("fuben", MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace()
        {
            SetTitle(C.c("副本"));

            trunTxt = new TurnTextUI(Find("txt"));
            // Assigned here, ahead of the pm.FubenUI call in OnLive, so the callback is in place
            // when that call is made.
            pm.resultUI = ResultUI;

            Transform items = Find("items/view/content");
            contentRect = items.GetComponent<RectTransform>();

            bgGroup = items.Find("bgGroup");
            baseBg = bgGroup.GetChild(0);

            iconGroup = items.Find("iconGroup");
            baseIcon = iconGroup.GetChild(0);

            txtListGroup = items.Find("txtListGroup");
            baseTxtList = txtListGroup.GetChild(0);

            caidaiGroup = items.Find("caidaiGroup");
            baseCaidai = caidaiGroup.GetChild(0);

            bgIconGroup = items.Find("bgIconGroup");
            baseBgIcon = bgIconGroup.GetChild(0);

            powerTxtGroup = items.Find("powerTxtGroup");
            basePower = powerTxtGroup.GetChild(0);
            itemList = new List<FubenItem>();
            // Wrapping the templates as item 0 is why the clone loop in SelectedTab starts at
            // itemList.Count rather than at zero.
            FubenItem item = new FubenItem(baseBg, baseIcon, baseTxtList, baseCaidai, baseBgIcon, basePower, ClickItem);
            itemList.Add(item);
            // Names are built in FubenData.fubenTab order, so the index TabGroup passes to
            // SelectedTab points straight back into that list.
            string[] names = new string[FubenData.fubenTab.Count];
            for (int i = 0; i < FubenData.fubenTab.Count; i++)
            {
                FubenTab needFubenTab = FubenData.fubenTab[i];
                names[i] = needFubenTab.name;
            }
            tab = new TabGroup(Find("tab"), SelectedTab, Find("tabTxtG"));
            tab.SetData(names);
            numTxt = GetChild<Text>("numTxt");
        }

        protected override void OnLive()
        {
            // The panel stays hidden until ResultUI has filled it.
            SetVisible(false);
            pm.FubenUI();
        }

        void ResultUI()
        {
            string[] infos = new string[pm.fubenUI.text.Count];
            for (int i = 0; i < pm.fubenUI.text.Count; i++)
            {
                messages.down.Fsa info = pm.fubenUI.text[i];
                infos[i] = Proxies.notice.GetFsa(info);
            }
            numTxt.text = Proxies.player.vo.fbnum.ToString();
            trunTxt.ShowStr(infos);
            SetVisible(true);

            // On the first result no tab is selected, so tab 0 is chosen; on later results the
            // current index is selected again instead of jumping back to the first tab.
            if (tab.IsSelectedNone())
            {
                tab.Select(0);
            }
            else
            {
                tab.Select(tab.selectIdx, true);
            }
        }

        /// <summary>
        /// Horizontal distance between neighbouring items, also used as the width each item adds to
        /// the content.
        /// </summary>
        private const int spNum = 328;
        private RectTransform contentRect;
        private Transform bgGroup;
        private Transform iconGroup;
        private Transform txtListGroup;
        private Transform baseBg;
        private Transform baseIcon;
        private Transform baseTxtList;
        private Transform caidaiGroup;
        private Transform bgIconGroup;
        private Transform baseCaidai;
        private Transform baseBgIcon;
        private Transform basePower;
        private Transform powerTxtGroup;
        private Text numTxt;

        private void SelectedTab(int idx)
        {
            FubenTab fubenTab = FubenData.fubenTab[idx];
            var fubenList = FubenData.fuben.Where(fuben => { return fuben.tab == fubenTab.id; }).ToList();
            // Clones only the shortfall; with one item and four entries it makes items 1 to 3 at x
            // offsets 328, 656 and 984 from each template's own position.
            for (int i = itemList.Count; i < fubenList.Count; i++)
            {
                int posX = spNum * i;
                Transform bg = UnityEngine.Object.Instantiate(baseBg, bgGroup);
                bg.localPosition = new Vector3(baseBg.localPosition.x + posX, baseBg.localPosition.y, 0);
                Transform icon = UnityEngine.Object.Instantiate(baseIcon, iconGroup);
                icon.localPosition = new Vector3(baseIcon.localPosition.x + posX, baseIcon.localPosition.y, 0);
                Transform txtList = UnityEngine.Object.Instantiate(baseTxtList, txtListGroup);
                txtList.localPosition = new Vector3(baseTxtList.localPosition.x + posX, baseTxtList.localPosition.y, 0);
                Transform caidai = UnityEngine.Object.Instantiate(baseCaidai, caidaiGroup);
                caidai.localPosition = new Vector3(baseCaidai.localPosition.x + posX, baseCaidai.localPosition.y, 0);
                Transform bgIcon = UnityEngine.Object.Instantiate(baseBgIcon, bgIconGroup);
                bgIcon.localPosition = new Vector3(baseBgIcon.localPosition.x + posX, baseBgIcon.localPosition.y, 0);
                Transform power = UnityEngine.Object.Instantiate(basePower, powerTxtGroup);
                power.localPosition = new Vector3(basePower.localPosition.x + posX, basePower.localPosition.y, 0);
                FubenItem item = new FubenItem(bg, icon, txtList, caidai, bgIcon, power, ClickItem);
                itemList.Add(item);
            }
            // Items beyond this tab's entry count are closed but kept in itemList for later tabs.
            for (int i = 0; i < itemList.Count; i++)
            {
                FubenItem item = itemList[i];
                if (fubenList.Count > i)
                {
                    var fuben = fubenList[i];
                    item.ShowData(fuben, pm.GetFubenData(fuben.id));
                }
                else
                {
                    item.Close();
                }
            }
            // The content width tracks this tab's entry count, not itemList.Count; four entries
            // give 4 × 328 = 1312, and a tab with no entries gives a width of zero.
            contentRect.sizeDelta = new Vector2(spNum * fubenList.Count, contentRect.sizeDelta.y);
        }

        private void ClickItem(FubenItem item)
        {
            FubenAlert.Show(item.fuben);
        }
    }
}
