/*
 * Shop screen that wires MallModel, a tab bar, the goods grid and the detail panel together. Show
 * asks the model for shop data. The reply stores that data, names the tabs and reselects the
 * current tab, which filters goods by tab id, sorts them and rebinds the grid. Picking goods opens
 * the detail panel, and a buy reply patches the cached goods list and refreshes the selected cell
 * and the panel.
 */
using framework.gui;
using framework.mvc;
using framwork.cc;
using uihandler;
using messages;
using UnityEngine;
using static protobufdata.Param;
using System.Collections.Generic;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using messages.down;
using System;
using managers.data;
using mall.model;

namespace mall.ui {
    public class MallUI : UIItem {
        private TabGroup tab;
        private messages.down.ShopEnter data;
        private MallGoodsInfo goodsInfo;
        private MallGoodsItem selectedItem;
        private Text introTxt;
        private MallContent content;
        private MallModel pm = new MallModel();

        public MallUI(Transform transformV) : base(transformV) {
            // The callbacks are set before any request is sent, since the model's replies call
            // them.
            pm.shopEnterCall = ResultShopEnter;
            pm.shopBuyCall = ResultShopBuy;

            tab = new TabGroup(Find("tab"), SelectTab, Find("tabTxt"), null);
            tab.selectIdx = 0;
            content = new MallContent(Find("items/view/content"), SelectGoods);
            goodsInfo = new MallGoodsInfo(transformV, Buy);
            introTxt = GetChild<Text>("intro");
        }

        private void Buy(int shopid, int count) {
            pm.ShopBuy(shopid, count);
        }

        private void ResultShopBuy(ShopBuy obj) {
            // The goods entry with the same id is replaced so that later tab switches show the
            // updated counts.
            for (int i = 0; i < data.goodslist.Count; i++) {
                ShopGoods temp = data.goodslist[i];
                if (temp.id == obj.updateGoods.id) {
                    data.goodslist[i] = obj.updateGoods;
                    break;
                }
            }
            selectedItem.Show(obj.updateGoods);
            SelectGoods(selectedItem);
        }

        private void ResultShopEnter(messages.down.ShopEnter data) {
            this.data = data;
            string[] names = new string[data.tablist.Count];
            for (int i = 0; i < data.tablist.Count; i++) {
                names[i] = data.tablist[i].name;
            }
            tab.SetData(names, 0, 62);
            // Reopens the tab last chosen, which is index 0 on the first load.
            tab.Select(tab.selectIdx, true);
            SetActive(true);
        }

        public void Show() {
            pm.ShopEnter();
        }

        public void Close() {
            SetActive(false);
        }

        private void SelectTab(int idx) {
            ShopTab data1 = data.tablist[idx];
            introTxt.text = data1.intro;
            List<ShopGoods> tabGoodsList = new List<ShopGoods>();
            foreach (ShopGoods item in data.goodslist) {
                if (item.tab == data1.id) {
                    tabGoodsList.Add(item);
                }
            }
            tabGoodsList.Sort(SortGoods);
            content.Show(tabGoodsList);
            // Rebinding the grid may change which goods each cell holds, so the selection and the
            // detail panel are cleared.
            ClearSelected();
        }

        private void ClearSelected() {
            this.selectedItem = null;
            goodsInfo.SetActive(false);
        }

        private int SortGoods(ShopGoods x, ShopGoods y) {
            // Higher order comes first: orders 1, 5, 3 sort to 5, 3, 1.
            return y.order - x.order;
        }

        private void SelectGoods(MallGoodsItem item) {
            this.selectedItem = item;
            this.goodsInfo.Show(item.shopGoods);
            // Replaces the tab intro with the selected item's intro.
            introTxt.text = ItemData.GetItem(item.shopGoods.itemsn).intro;
        }
    }
}
