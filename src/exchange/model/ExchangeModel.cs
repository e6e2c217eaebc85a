/*
 * Sends the four exchange requests (enter, buy, unlock and sell) and turns each successful reply
 * into local state changes and panel callbacks. Buy and sell replies write each returned cargo
 * onto the matching ship object before UpdateShip runs, so the panel reads current cargo.
 * UpdateShip and UpdateBuy must therefore be assigned before those replies arrive. Assets returned
 * in a reply are applied through UpdateAssets and shown with ShowAward.
 */
using System;
using System.Collections.Generic;
using framework.mvc;
using framework.service;
using framwork.cc;
using managers;
using managers.constant;
using managers.vo;
using messages;
using messages.down;
using messages.up;
using service.events;
using UnityEngine;
using uihandler;
namespace exchange.model {
    public class ExchangeModel : Model {
        public Action<List<SellInfo>> UpdateShip;
        public Action<List<BuyInfo>> UpdateBuy;

        private Action<messages.down.ExEnter> exEnterDone;
        public void ExEnter(Action<messages.down.ExEnter> doneFunc) {
            // The callback is kept in a single field, so a second ExEnter sent before the first
            // reply replaces it.
            exEnterDone = doneFunc;
            var up = new messages.up.ExEnter {cityid = Proxies.player.vo.zone.cityid};
            conn.Fetch(CMD.ExEnter, ResultExEnter, up);
        }
        private void ResultExEnter(RecvEvent recv) {
            if (Errors.CheckOk(recv)) {
                exEnterDone(recv.param as messages.down.ExEnter);
            }
        }

        public void ExBuy(int goodsid) {
            var up = new messages.up.ExBuy {goodsid = goodsid};
            Debug.Log(goodsid);
            conn.Fetch(CMD.ExBuy, ResultExBuy, up);
        }
        private void ResultExBuy(RecvEvent recv) {
            if (Errors.CheckOk(recv)) {
                var data = recv.param as messages.down.ExBuy;
                // Each returned ship entry replaces the cargo of the ship with that shipid.
                foreach (var sell in data.updateShip) {
                    var ship = Proxies.ship.GetShip(sell.shipid);
                    ship.cargo = sell.cargo;
                }
                var vo = Proxies.player.UpdateAssets(data);
                Proxies.ani.ShowAward(vo);
                UpdateShip(data.updateShip);
                UpdateBuy(data.updateBuy);
                Proxies.sound.ShowSound("购买货物");
            }
        }

        public void ExUnlock(int goodsid, int currency) {
            var up = new messages.up.ExUnlock {goodsid = goodsid, currency = currency};
            conn.Fetch(CMD.ExUnlock, ResultExUnlock, up);
        }
        private void ResultExUnlock(RecvEvent recv) {
            if (Errors.CheckOk(recv)) {
                var data = recv.param as messages.down.ExUnlock;
                
                AwardVo vo = Proxies.player.UpdateAssets(data);

                Proxies.ani.ShowAward(vo);
                // Newly opened goods are passed to the goods proxy before the rows are refreshed
                // through UpdateBuy.
                Proxies.goods.UpdateOpen(data.openGoods);
                UpdateBuy(data.updateBuy);
            }
        }

        public void ExSell() {
            var up = new messages.up.ExSell();
            conn.Fetch(CMD.ExSell, ResultExSell, up);
        }
        private void ResultExSell(RecvEvent recv) {
            // Status 24 is handled before CheckOk. The error text for that status is formatted
            // with a camp name: camp 2 when sceneid is 1, and camp 1 otherwise.
            if (recv.status == 24) {
                var campid = Proxies.player.vo.zone.sceneid == 1 ? 2 : 1;
                Alert.ShowNotice(string.Format(Errors.ReadError(24),CampType.GetCampName(campid)));
            } else if (Errors.CheckOk(recv,true)) {
                var vo = Proxies.player.UpdateAssets(recv.param);
                Proxies.ani.ShowAward(vo);
                Proxies.ani.ShowMoneyAni(vo.money);
                var data = recv.param as messages.down.ExSell;
                foreach (var sell in data.updateShip) {
                    var ship = Proxies.ship.GetShip(sell.shipid);
                    ship.cargo = sell.cargo;
                }
                UpdateShip(data.updateShip);
                // After a successful sale, newbie players also receive a chat notice.
                if (Proxies.player.IsNewbie()) {
                    Proxies.notice.NoticeToChat(C.c("新手教学阶段不能获得贸易经验，请先完成主线任务"));
                }
            }
        }
    }
}
