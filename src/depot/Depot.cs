/*
 * Storage panel that lists the player's items with shipid 0 in a paged grid of icon slots,
 * filtered by tab and sorted by a fixed type order. Selecting a tab rebuilds currItems through
 * GetItems, which sorts the list, recomputes the page count and draws a page. Paging and the
 * item-change event redraw through ShowItems and RefreshSelectItem, which keep the highlighted
 * selection and the detail view in step. The number of usable slots follows the player's stockNum,
 * the add button sits on the first locked slot, and buying more slots goes through DepotModel,
 * whose callback redraws the grid.
 */
using System;
using System.Collections.Generic;
using depot.ui;
using framework;
using framework.utils;
using framework.gui;
using framwork.cc;
using managers;
using managers.data;
using messages;
using messages.down;
using UnityEngine;
using uihandler;
using System.Linq;
using UnityEngine.UI;
using utils;
using depot.model;
using managers.constant;
using ItemType = managers.constant.ItemType;
namespace depot {
    public class Depot:Panel {

        private enum TabType {
            all,
            material, 
            equip, 
            streng, 
            skill,
            other
        }
        private DepotModel pm;
        public static void Show() {
            Panel.InitPanel<Depot>("depot");
        }
        private TabGroup tab;
        private PageUI page;
        private XButton useBtn;
        private XButton recycleBtn;
        private Transform shineIcon;
        private DepotItemInfo itemInfo;
        private Icon[] iconList;
        private int iconNum;
        private TabType currType;
        private TabType[] itemType;
        private List<UpdateItem> currItems;
        protected override void InitFace() {
            pm = new DepotModel(AddDone);
            SetTitle(C.c("仓库"));
            var labels = new[] {
                C.c("全部"),
                C.c("船材料"),
                C.c("装备"),
                C.c("升级强化"),
                C.c("技能书"),
                C.c("其他")
            };
            // Same order as labels, so SelectTab can turn a tab index straight into a TabType.
            itemType = new[] {
                TabType.all, 
                TabType.material, 
                TabType.equip, 
                TabType.streng, 
                TabType.skill,
                TabType.other
            };
            addBtn = GetChild<Button>("addBtn");
            addBtn.onClick.AddListener(AddStockNum);
            tab = new TabGroup(transform.Find("tabGroup"), SelectTab, Find("tabTxtGroup"));
            tab.SetData(labels);

            useBtn = new XButton(Find("usedBtn"), C.c("使用"), ClickUse, Find("usedBtnTxt"));
            recycleBtn = new XButton(Find("recycleBtn"), C.c("回收"), ClickRecycle, Find("recycleBtnTxt"));
            var faceGroup = Find("faceGroup");
            itemInfo = new DepotItemInfo(Find("info"), Find("icon"), Find("nameTxt"), faceGroup);
            shineIcon = Find("shineIcon");
            shineIcon.gameObject.SetActive(false);
            page = new PageUI(Find("page"), PrevHandler, NextHandler, null, Find("pageTxt"));

            var iconGroup = Find("iconGroup");
            var iconTxtGroup = Find("iconTxtGroup");
            // The slot count per page is the number of children under iconGroup; iconTxtGroup must
            // have at least as many children, because it is read with the same index.
            iconNum = iconGroup.childCount;
            iconList = new Icon[iconNum];
            for (var i = 0; i < iconGroup.childCount; i++) {
                var icon = new Icon(iconGroup.GetChild(i), 100, 100, iconTxtGroup.GetChild(i), faceGroup);
                icon.OnClick = ClickIconHandler;
                iconList[i] = icon;
            }
            // Only the index is set here; the actual selection, and with it the first GetItems,
            // happens in OnLive.
            tab.selectIdx = 0;
            SetVisible(true);
        }

        protected override void OnLive() {
            // Registered here and removed in OnDead, so the listener is active only while the
            // panel is live.
            Proxies.item.AddEventListener("仓库道具改变",ItemChange);
            tab.Select(tab.selectIdx,true);
        }

        private void ItemChange(com.xun.events.Event e) {
            // The refresh is deferred through Core.CallLater rather than run inside the listener,
            // and it reloads the current tab at the current page.
            Core.CallLater(RefreshItems);
        }

        protected override void OnDead() {
            Proxies.item.RemoveEventListener("仓库道具改变",ItemChange);
        }

        private void PrevHandler() {
            // Moves one page and then re-checks the selection, since the selected slot may now
            // hold a different item or none.
            ShowItems(page.pagenum-1);
            RefreshSelectItem();
        }
        private void NextHandler() {
            ShowItems(page.pagenum + 1);
            RefreshSelectItem();
        }
        private void SelectTab(int index) {
            currType = itemType[index];
            GetItems(currType);
            ClearSelectItem();
        }
        /// <summary>
        /// Rebuilds currItems from the items with shipid 0. The all tab takes every such item, and
        /// the other tabs keep only items whose data.type passes the matching ItemType check. page
        /// defaults to 1 and is clamped by ShowItems if it exceeds the new page count.
        /// </summary>
        private void GetItems(TabType type,int page = 1) {
            currItems = new List<UpdateItem>();
            var itemList = Proxies.item.itemList;
            if (type == TabType.all) {
                currItems = itemList.Where(item => item.shipid == 0).ToList();
            } else {
                
                for (var i = 0; i < itemList.Count; i++) {
                    var item = itemList[i];
                    if (item.shipid == 0) {
                        if ((type == TabType.material && ItemType.IsMaterial(item.data.type))
                            || (type == TabType.equip && ItemType.IsEquip(item.data.type))
                            || (type == TabType.streng && ItemType.IsStrengthen(item.data.type))
                            || (type == TabType.skill && ItemType.IsSkill(item.data.type))
                            || type == TabType.other && ItemType.IsOther(item.data.type)
                            ) {
                            currItems.Add(item);
                        }
                    }
                }
            }
            currItems.Sort(SortItems);
            UpdatePage();
            ShowItems(page);
            RefreshSelectItem();
        }
        private List<int> SortType = new List<int>() {
            48,41,43,85,45,64,65,66,60,46,61,21,86,
            1,2,3,4,5,6,7,8,9,10,24,25,31,32,63,44,70,72,74,76,77,78,79,80,81,82,83,84,52,49,47,42,22,23,62,26,50
        };

        /// <summary>
        /// Orders items by the position of data.type in SortType, then by higher quality, then by
        /// higher id. A type missing from the list gets index -1 and so sorts before every listed
        /// type; type 48 (index 0) comes before type 1 (index 13).
        /// </summary>
        private int SortItems(UpdateItem x, UpdateItem y) {
            var s1 = SortType.IndexOf(x.data.type);
            var s2 = SortType.IndexOf(y.data.type);

            if (s1 == s2) {
                if (y.data.quality == x.data.quality) {
                    return y.data.id - x.data.id;
                }
                return y.data.quality - x.data.quality;
            }
            return s1 - s2;
        }
        private void UpdatePage() {
            // Uses one more than stockNum so that there is always a slot for the add button. With
            // 20 slots per page, stockNum 40 gives CeilToInt(41/20) = 3 pages, and the third page
            // shows only the add button.
            page.UpdatePage(1, Mathf.CeilToInt((Proxies.player.vo.stockNum + 1) * 1f / iconNum));
        }
        /// <summary>
        /// Slot i on page p maps to item index (p-1)*iconNum+i. A slot is active only if that index
        /// is below stockNum, and it shows an item only if currItems is long enough. For example,
        /// with 20 slots and stockNum 30, page 2 covers indexes 20 to 39, shows 20 to 29, and puts
        /// the add button at index 30.
        /// </summary>
        private void ShowItems(int pageNum) {
            if (pageNum > page.pagecount) {
                pageNum = page.pagecount;
            }
            var stockNum = Proxies.player.vo.stockNum;
            int i;
            for ( i = 0; i < iconList.Length; i++) {
                var icon = iconList[i];
                var idx = (pageNum - 1)*iconNum + i;
                var show = idx <= stockNum - 1;
                icon.SetActive(show);
                if (currItems.Count > idx && show) {
                    icon.ShowData(currItems[idx]);
                } else {
                    icon.ShowNone();
                }
                // The add button moves onto the slot whose index equals stockNum; that is the
                // first locked slot, which stays inactive itself.
                if (idx == stockNum) {
                     addBtn.transform.position = icon.transform.position.Clone();
                }
            }

            // After the loop i equals iconList.Length, so this tests whether the page reaches past
            // stockNum. In the example above, page 1 ends at 20, which is not past 30, so the
            // button stays hidden there.
            addBtn.gameObject.SetActive((pageNum - 1) * iconNum + i > stockNum);

            page.UpdatePage(pageNum, page.pagecount);
        }

        private Icon selectedIcon;
        
        private void ClickIconHandler(Icon icon) {
            // Empty slots are ignored. selectedItem reads selectedIcon, so the assignment must
            // come before the button and info updates below.
            if (icon.data != null) {
                this.selectedIcon = icon;
                shineIcon.gameObject.SetActive(true);
                var p = icon.transform.position;
                shineIcon.position = new Vector3(p.x, p.y, p.z);
                useBtn.SetActive(selectedItem.data.is_usable);
                recycleBtn.SetActive(selectedItem.data.is_recycle);
                itemInfo.Show(selectedItem);
            }
        }
        private void ClearSelectItem() {
            shineIcon.gameObject.SetActive(false);
            selectedIcon = null;
            useBtn.SetActive(false);
            recycleBtn.SetActive(false);
            itemInfo.Close();
        }
        /// <summary>
        /// Keeps a selection after the grid changes. If the selected slot no longer holds an item,
        /// it walks back from that slot, or from slot 0 when nothing was selected, to the nearest
        /// earlier slot that has an item and selects it. If nothing is found, the walk leaves
        /// selectedIcon on slot 0 with no data, and the null check below clears it.
        /// </summary>
        private void RefreshSelectItem() {
            if (selectedItem == null) {
                int idx = 0;
                for (var i = 0; i < iconList.Length; i++) {
                    var icon = iconList[i];
                    if (selectedIcon == icon) {
                        idx = i;
                        break;
                    }
                }
                for (var i = idx; i >= 0; i--) {
                    selectedIcon = iconList[i];
                    if (selectedIcon.data != null) {
                        ClickIconHandler(selectedIcon);
                        break;
                    }
                }
            }
            if (selectedItem == null) {
                ClearSelectItem();
            } else {
                // The info view is redrawn only when the selected item object differs from the one
                // it already shows.
                if (selectedItem != itemInfo.item) {
                    useBtn.SetActive(selectedItem.data.is_usable);
                    recycleBtn.SetActive(selectedItem.data.is_recycle);
                    itemInfo.Show(selectedItem);
                }
            }
        }
        public UpdateItem selectedItem {
            // Null when no slot is selected or when the selected slot's data is not an UpdateItem.
            get { return selectedIcon == null ? null : selectedIcon.data as UpdateItem; }
        }

        private void ClickRecycle() {
            if (selectedItem.data.is_recycle) {
                var str = C.c("回收");
                // The value chosen on the slider reaches RecycleDone and is passed to Recycle as
                // the amount.
                var slider = MoneySlider.Show(RecycleDone, null, str,str);
                slider.ShowRecycle(selectedItem);
            }
        }

        private void RecycleDone(int value) {
            Proxies.item.Recycle(selectedItem, value);
        }
        private void RefreshItems() {
            GetItems(currType,page.pagenum);
        }
        private void ClickUse() {
            // Two type values open other menus instead of using the item; every other type is sent
            // to UseDepot.
            switch (selectedItem.data.type) {
                case 65:{
                    Proxies.menu.ShowShipLvUp();
                    break;
                }
                case 66: {
                    Proxies.menu.ShowCaptainExpUp();
                    break;
                }
                default:
                    Proxies.item.UseDepot(selectedItem);
                    break;
            }
        }
        
        private Button addBtn;

        private void AddStockNum() {
            // The alert shows the slot count from VariableData.NumStock and the price from
            // CostStock; confirming it calls AddOk.
            var str = string.Format(C.c("立即增加{0}个仓库格子"), VariableData.NumStock());
            MoneyAlert.Show(str, AddOk, null, C.c("确定"), VariableData.CostStock(), 3);
        }
        private void AddOk() {
            pm.StockUnlock();
        }
        private void AddDone() {
            // Same page-count formula as UpdatePage, but the current page is kept instead of
            // resetting to 1. This runs after DepotModel has written the new stockNum.
            page.UpdatePage(page.pagenum, Mathf.CeilToInt((Proxies.player.vo.stockNum + 1) * 1f / iconNum));
            ShowItems(page.pagenum);
        }

    }
}
