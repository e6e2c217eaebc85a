/*
 * Trading panel with five city cargo rows and five ship cargo rows, whose child transforms are
 * taken by index from parallel groups. On OnLive the ship rows are bound in order to the player's
 * master ships. ExchangeModel.ExEnter then requests the city's offers, and the panel becomes
 * visible only after ExEnterDone has filled the rows. Later buy, unlock and sell replies come back
 * through UpdateBuy and UpdateShip, which match rows by goodsid or shipid. UpdateTotal then
 * redraws the sell area from the goods held in the ship rows.
 */
using System.Collections.Generic;
using framework.gui;
using framework.utils;
using framwork.cc;
using messages.down;
using UnityEngine;
using uihandler;
using exchange.ui;
using managers;
using managers.constant;
using managers.data;
using static protobufdata.Param;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using exchange.model;
namespace exchange {
    public class Exchange:Panel {
        private List<CityCargoItem> cityItems;
        private List<ShipCargoItem> shipItems;
        private MoneyLabel totalMoney;
        private MoneyLabel profitMoney;
        private readonly ExchangeModel pm = new ExchangeModel();
        private XButton sellBtn;
        private City currCity; 
        private Text sellTxt;
        private Transform totalTitle;
        private Transform profitTitle;
        private BuyInfo currBuy;
        public Exchange() {
            // The model's callbacks are set in the constructor, before any request can be sent.
            pm.UpdateShip = UpdateShip;
            pm.UpdateBuy = UpdateBuy;
        }
        public static void Show() {
            Panel.InitPanel<Exchange>("exchange");
        }
        protected override void InitFace() {
            SetTitle(C.c("交易所"));
            cityItems = new List<CityCargoItem>(5);
            shipItems = new List<ShipCargoItem>(5);
            var icon = Find("iconG");
            var money = Find("moneyG");
            var btn = Find("btnG");
            var faceGroup = Find("faceGroup");
            var txtGroup = Find("btnTxt");
            var nameTxt = Find("nameTxt");
            var moneyTxt = Find("moneyTxt");
            var iconTxt = Find("iconTxt");

            var icon2 = Find("cargoIconG");
            var iconTxt2 = Find("cargoIconTxt");


            // Each group must have at least five children, because child i of every group forms
            // row i.
            for (var i = 0; i < 5; i++) {
                var item = new CityCargoItem(
                    icon.GetChild(i),
                    money.GetChild(i), 
                    btn.GetChild(i),
                    faceGroup,
                    txtGroup.GetChild(i),
                    nameTxt.GetChild(i),
                    moneyTxt.GetChild(i),
                    iconTxt.GetChild(i),
                    Buy
                );
                cityItems.Add(item);
                var item2 = new ShipCargoItem(icon2.GetChild(i), iconTxt2.GetChild(i),faceGroup);
                shipItems.Add(item2);
            }
            
            totalMoney = new MoneyLabel(Find("total"),Find("totalTxt"));
            profitMoney = new MoneyLabel(Find("profit"), Find("profitTxt"));

            GetChild<Text>("t0").text = C.c("城市货物");
            GetChild<Text>("t1").text = C.c("舰队货物");

            GetChild<Text>("cargoTxt0").text = C.c("货物");
            GetChild<Text>("priceTxt").text = C.c("价格");
            GetChild<Text>("cargoTxt1").text = C.c("货仓");
            GetChild<Text>("totalTitle").text = C.c("总卖价");
            GetChild<Text>("profitTitle").text = C.c("总利润");
            profitTitle = Find("profitTitle");
            totalTitle = Find("totalTitle");
            sellTxt = GetChild<Text>("sellTxt");
            // The label and action are left empty here; UpdateTotal sets them depending on whether
            // the cargo can be sold in this city.
            sellBtn = new XButton(Find("sellBtn"), null, null, Find("sellBtnTxt"));
        }
        protected override void OnLive() {
            
            // The city is read again on each OnLive, because UpdateTotal compares cargo against
            // its campid.
            currCity = CityData.GetCityById(Proxies.player.vo.zone.cityid);
            for (var i = 0; i < shipItems.Count; i++) {
                var item2 = shipItems[i];
                // Ship rows beyond the number of master ships are closed; the rest start empty
                // until ExEnterDone supplies their cargo.
                if (Proxies.ship.masterList.Count > i) {
                    item2.ship = Proxies.ship.GetShip(Proxies.ship.masterList[i]);
                    item2.SetActive(true);
                    item2.ShowNoneCargo();
                } else {
                    item2.Close();
                }
            }
            pm.ExEnter(ExEnterDone);
        }

        private void ExEnterDone(ExEnter data) {
            for (var i = 0; i < cityItems.Count; i++) {
                var item = cityItems[i];
                // Rows past the length of buyList are closed, so fewer than five offers leave the
                // last rows hidden.
                if (data.buyList.Count > i) {
                    var buyInfo = data.buyList[i];
                    item.Show(buyInfo);
                } else {
                    item.Close();
                }
            }

            foreach (var sell in data.shipList) {
                foreach (var shipItem in shipItems) {
                    // Sell entries whose shipid matches no row are skipped.
                    if (shipItem.ship != null && shipItem.ship.shipid == sell.shipid) {
                        shipItem.Show(sell);
                        break;
                    }
                }
            }
            
            UpdateTotal();
            SetVisible(true);
        }

        /// <summary>
        /// Updates only rows that already show the same goodsid; entries for goods not on screen
        /// are ignored.
        /// </summary>
        private void UpdateBuy(List<BuyInfo> list) {
            foreach (var info in list) {
                foreach (var cityItem in cityItems) {
                    if (cityItem.info != null && cityItem.info.goodsid == info.goodsid) {
                        cityItem.UpdateInfo(info);
                        break;
                    }
                }
            }
        }
        private void UpdateShip(List<SellInfo> list) {
            for (var i = 0; i < list.Count; i++) {
                var sell = list[i];
                for (var j = 0; j < shipItems.Count; j++) {
                    var shipItem = shipItems[j];
                    if (shipItem.ship != null && shipItem.ship.shipid == sell.shipid) {
                        shipItem.UpdateInfo(sell);
                        break;
                    }
                }
            }
            UpdateTotal();
        }
        /// <summary>
        /// Sums profit and sale over every ship row that holds goods. isSale becomes true as soon
        /// as one row's goods belong to a camp other than the current city's, and the totals and
        /// sell action are shown. Otherwise, if any goods exist, the text names the other camp and
        /// the button leads to OpenBusiness. With no goods at all, only a prompt is shown.
        /// </summary>
        private void UpdateTotal() {
            int profit = 0;
            int sale = 0;
            var isSale = false;
            var hasGoods = false;

            foreach (var shipItem in shipItems) {
                if (shipItem.goods != null) {
                    profit += shipItem.info.profit;
                    sale += shipItem.info.sale;
                    hasGoods = true;
                    if (!isSale) {
                        isSale = shipItem.goods.campid != currCity.campid;
                    }
                }
            }
            totalMoney.SetActive(isSale);
            totalTitle.gameObject.SetActive(isSale);
            profitMoney.SetActive(isSale);
            profitTitle.gameObject.SetActive(isSale);
            sellTxt.gameObject.SetActive(!isSale);
            sellBtn.SetActive(hasGoods);
            if (isSale) {
                totalMoney.ShowMoney(sale);
                profitMoney.ShowMoney(profit);
                sellBtn.SetLabel(C.c("卖出"));
                sellBtn.SetAction(ClickSell);

            } else {
                if (hasGoods) {
                    // Picks the other camp: a current campid of 1 names camp 2, and any other
                    // value names camp 1.
                    var campName = CampType.GetCampName(currCity.campid == 1 ? 2 : 1);
                    sellTxt.text = string.Format(C.c("这些货物只能在{0}卖出"), campName);
                    sellBtn.SetLabel(C.c("卖出导航"));
                    sellBtn.SetAction(OpenBusiness);
                } else {
                    sellTxt.text = C.c("在上方买入货物");
                }
            }
            Find("exchangeTxt").gameObject.SetActive(isSale);
            Find("exchangeIcon").gameObject.SetActive(isSale);
        }
        /// <summary>
        /// currBuy is stored first, because Unlock and UnlockTb, called later from the alert, read
        /// its goodsid.
        /// </summary>
        private void Buy(CityCargoItem item) {
            currBuy = item.info;
            if (item.info.isOpen) {
                pm.ExBuy(item.info.goodsid);
            } else {
                var lastBuy = GetLastUnLockItem();
                var goods = GoodsData.GetGoodsById(item.info.goodsid);

                // The level check runs before the order check, so a locked item above the player's
                // level always shows the level notice.
                if (goods.unlock_level > Proxies.player.vo.roleLevel) {
                    Alert.ShowNotice(C.c("贸易等级不足，请先完成主线任务"));
                    return;
                }
                // Goods must be unlocked in row order, and only the row returned by
                // GetLastUnLockItem may be unlocked; the rows are compared by reference. With rows
                // 0 and 1 open and rows 2 and 3 locked, clicking row 3 shows the order notice,
                // while clicking row 2 opens the unlock alert.
                if (lastBuy != null && lastBuy != item.info) {
                    Alert.ShowNotice(C.c("需要依次解锁货物"));
                } else {
                    // The two buttons pay the same unlock_cost in two currencies; the second price
                    // is converted through PriceData.GetTongbaoByMoney.
                    MoneyAlert2.Show(C.c("解锁当前货物"),Unlock,UnlockTb, C.c("银币解锁"), C.c("金币解锁"), goods.unlock_cost,PriceData.GetTongbaoByMoney(goods.unlock_cost),1,3,C.c("解锁"));
                }
            }
        }
        private void Unlock() {
            // The currency values 1 here and 3 in UnlockTb match the first and second buttons of
            // the alert.
            pm.ExUnlock(currBuy.goodsid,1);
        }
        private void UnlockTb() {
            pm.ExUnlock(currBuy.goodsid, 3);
        }

        private BuyInfo GetLastUnLockItem() {
            // Returns the first row in display order whose goods are not open, or null when every
            // shown row is open.
            for (var i = 0; i < cityItems.Count; i++) {
                var item = cityItems[i];
                if (item.info != null && !item.info.isOpen) {
                    return item.info;
                }
            }
            return null;
        }
        private void ClickSell() {
            // When snum is 0, the sale needs a confirmation priced at snumTongbao; otherwise it is
            // sent straight away.
            if (Proxies.player.vo.snum == 0) {
                uihandler.MoneyAlert.Show(C.c("当前贸易许可证数量为0 是否花费金币强行卖出"), pm.ExSell, null, C.c("确定"), Proxies.player.vo.snumTongbao, 3);
            } else {
                pm.ExSell();
            }
        }

        private void OpenBusiness() {
            // Closes this panel before opening the business menu.
            ClickClose();
            Proxies.menu.ShowBusiness();
        }
    }
}
