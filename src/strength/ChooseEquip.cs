/*
 * Shows a paged grid of items that can be strengthened and lets the player pick one. Tab 0 lists
 * unequipped items, and each further tab lists the items on one master ship. Show creates the
 * panel and stores the callback, then ShowChoose makes it visible and selects a tab, whose handler
 * rebuilds currItems and resets to page 1. Clicking an icon passes its item to the callback and
 * closes the panel, unless the item is already at top strength.
 */
using System;
using System.Collections.Generic;
using framework.gui;
using managers;
using messages.down;
using UnityEngine;
using UnityEngine.UI;
using utils;
using uihandler;
using framework.service;

namespace strength {
    public class ChooseEquip : framework.gui.Panel {
        private List<Icon> iconlist;
        private PageUI page;
        private TabGroup tab;
        private List<ShipDetail> masterList;
        private List<UpdateItem> currItems;
        private Action<UpdateItem> choose;

        public static ChooseEquip Show(Action<UpdateItem> choose) {
            var choosePanel = InitPanel<ChooseEquip>("chooseEquip", MonoWapper.LayerDistance.Lv2);
            choosePanel.choose = choose;
            return choosePanel;
        }

        protected override void InitFace() {
            SetTitle(framwork.cc.C.c("选择装备"));
            var iconG = Find("iconGroup");
            var faceG = Find("faceGroup");
            var txtG = Find("txtGroup");
            // One Icon is created per child of iconGroup; that child count is the page size, and
            // txtGroup needs at least as many children.
            iconlist = new List<Icon>(iconG.childCount);
            for (int i = 0; i < iconG.childCount; i++) {
                var icon = new Icon(iconG.GetChild(i), 100, 100, txtG.GetChild(i), faceG);
                icon.OnClick = ClickIcon;
                iconlist.Add(icon);
            }
            tab = new TabGroup(Find("tab"), TabSelected, Find("tabTxtG"));
            // The array is sized from masterList.Count but filled from GetMasterList(), so the
            // code relies on both having the same count. The list captured here is the one later
            // tab indices look up.
            var list = new string[Proxies.ship.masterList.Count + 1];
            list[0] = framwork.cc.C.c("仓库");
            masterList = Proxies.ship.GetMasterList();
            for (int i = 0; i < masterList.Count; i++) {
                list[i + 1] = masterList[i].data.name;
            }
            tab.SetData(list);
            page = new PageUI(Find("page"), PrevHandler, NextHandler, null, Find("pageTxt"));
            SetVisible(true, false);
        }

        private void ClickIcon(Icon icon) {
            UpdateItem item = icon.data as UpdateItem;
            if (managers.data.ItemData.IsTopStrength(item) ) {
                // A top-strength item shows the notice text for error 93 and leaves the panel open
                // without calling choose.
                Alert.ShowNotice(framwork.cc.C.c(Errors.ReadError(93, null)));
                return;
            }
            choose(item);
            ClickClose();
        }

        public void ShowChoose() {
            gameObject.SetActive(true);
            // Reopening keeps the last chosen tab; only when nothing is selected yet does it fall
            // back to the warehouse tab 0.
            if (tab.IsSelectedNone()) {
                tab.Select(0, true);
            } else {
                tab.Select(tab.selectIdx, true);
            }
        }

        private void TabSelected(int index) {
            if (index == 0) {
                SetItems(null);
            } else {
                // Tab i maps to masterList[i - 1] because tab 0 is the warehouse.
                SetItems(masterList[index - 1]);
            }
        }

        private void SetItems(ShipDetail ship) {
            var itemList = Proxies.item.itemList;
            int len = itemList.Count;
            currItems = new List<UpdateItem>();
            if (ship == null) {
                for (int i = 0; i < len; i++) {
                    var item = itemList[i];
                    // The warehouse tab takes only items whose shipid is 0, i.e. items not fitted
                    // to any ship.
                    if (managers.constant.ItemType.CanStrengthEquip(item.data.type) && item.shipid == 0) {
                        currItems.Add(item);
                    }
                }
            } else {
                for (int i = 0; i < len; i++) {
                    var item = itemList[i];
                    if (managers.constant.ItemType.CanStrengthEquip(item.data.type) && item.shipid == ship.shipid) {
                        currItems.Add(item);
                    }
                }
            }
            // Each tab change restarts at page 1. With ten icons and 23 items the count is
            // ceil(2.3) = 3 pages, and page 3 shows items 20 to 22 and hides the remaining seven
            // icons.
            page.UpdatePage(1, Mathf.CeilToInt(currItems.Count * 1f / iconlist.Count), 1);
            ShowItems();
        }

        private void ShowItems() {
            int len = iconlist.Count;
            int start = (page.pagenum - 1) * len;
            for (int i = 0; i < len; i++) {
                int idx = start + i;
                Icon icon = iconlist[i];
                if (currItems.Count > idx) {
                    icon.ShowData(currItems[idx]);
                    icon.SetActive(true);
                } else {
                    icon.SetActive(false);
                }
            }
        }

        private void PrevHandler() {
            page.UpdatePage(page.pagenum - 1, page.pagecount, 1);
            ShowItems();
        }

        private void NextHandler() {
            page.UpdatePage(page.pagenum + 1, page.pagecount, 1);
            ShowItems();
        }
    }
}
