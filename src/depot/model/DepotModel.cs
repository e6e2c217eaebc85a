/*
 * Sends the request that unlocks more storage slots. On a successful reply it stores the new
 * stockNum, applies the returned assets, plays the award display and then calls the callback given
 * at construction.
 */
using System;
using framework.mvc;
using framework.service;
using managers;
using messages;
using messages.down;
using messages.up;
using service.events;
namespace depot.model {
    public class DepotModel : Model {
        private Action addDone;
        public DepotModel(Action addDone) {
            this.addDone = addDone;
        }
        public void StockUnlock() {
            var up = new messages.up.StockUnlock();
            conn.Fetch(CMD.StockUnlock, ResultStockUnlock,up);
        }
        private void ResultStockUnlock(RecvEvent recv) {
            if (Errors.CheckOk(recv)) {
                var data = recv.param as messages.down.StockUnlock;
                // stockNum is written before addDone runs, because the callback recomputes the
                // pages from it.
                Proxies.player.vo.stockNum = data.stockNum;
                var vo =Proxies.player.UpdateAssets(data);
                Proxies.ani.ShowAward(vo);
                addDone();
            }
        }
    }
}
