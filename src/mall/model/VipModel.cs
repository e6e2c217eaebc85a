/*
 * Loads the VIP reward list from the server and claims VIP gifts, keeping vipList in step locally.
 * Each request goes out through conn.Fetch, and its reply handler acts only when Errors.CheckOk
 * passes, so the initDone and getDone callbacks fire only on success. VipUI is expected to run
 * before GetVipGift, because the gift reply appends to vipList.
 */
using System;
using System.Collections.Generic;
using framework.mvc;
using framework.service;
using service.events;
using messages;
using messages.down;
using messages.up;

namespace mall.model {
    public class VipModel : Model {
        //vip奖励列表
        public List<int> vipList;
        private Action getDoneFunc;
        private Action initDoneFunc;

        public VipModel(Action getDone, Action initDone) {
            this.getDoneFunc = getDone;
            this.initDoneFunc = initDone;
        }

        public void VipUI() {
            conn.Fetch(CMD.VipUI, ResultVipUI, new messages.up.VipUI());
        }

        private void ResultVipUI(RecvEvent recv) {
            if (Errors.CheckOk(recv, true)) {
                messages.down.VipUI param = recv.param as messages.down.VipUI;
                this.vipList = param.vipList;
                initDoneFunc();
            }
        }

        public void GetVipGift(int vipLv) {
            messages.up.GetVipGift up = new messages.up.GetVipGift();
            up.level = vipLv;
            conn.Fetch(CMD.GetVipGift, ResultGetVipGift, up);
        }

        private void ResultGetVipGift(RecvEvent recv) {
            if (Errors.CheckOk(recv, true)) {
                messages.down.GetVipGift param = recv.param as messages.down.GetVipGift;
                var vo = managers.Proxies.player.UpdateAssets(param);
                managers.Proxies.ani.ShowAward(vo);
                // Appending the claimed level updates the local list without fetching it again
                // through VipUI.
                vipList.Add(param.level);
                getDoneFunc();
            }
        }
    }
}
