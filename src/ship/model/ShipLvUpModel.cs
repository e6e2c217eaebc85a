/*
 * Sends ship and captain level-up and training requests over conn and turns each successful reply
 * into a callback. Card use and the gold upgrade share ResultUp, which applies the reply's assets,
 * shows the award and then calls upDone. Stopping and fast-finishing training share ResultHangEnd,
 * which does the same and then calls hangEndDone. HangStart's reply is passed straight to
 * hangStartDone. The callbacks are called without a null check, so the owner must assign them
 * before sending.
 */
using System;
using framework.mvc;
using framework.service;
using managers;
using managers.vo;
using messages;
using service.events;

namespace ship.model{
    public class ShipLvUpModel:Model{
        /// <summary>
        /// 使用经验卡或升级成功
        /// </summary>
        public Action upDone;
        public Action<messages.down.HangStart> hangStartDone;
        /// <summary>
        /// 训练结束（停止或立即完成）
        /// </summary>
        public Action hangEndDone;

        public void UseShipExp(int shipid, int stockId, int num)
        {
            messages.up.UseShipExp msg = new messages.up.UseShipExp();
            msg.shipid = shipid;
            // A single stock entry holding the card's stock id and how many of them to use.
            msg.stocklist.Add(GetIdNum(stockId, num));
            conn.Fetch(CMD.UseShipExp, ResultUp, msg);
        }

        public void UseCaptainExp(int captainid, int stockId, int num)
        {
            messages.up.UseCaptainExp msg = new messages.up.UseCaptainExp();
            msg.captainid = captainid;
            msg.stocklist.Add(GetIdNum(stockId, num));
            conn.Fetch(CMD.UseCaptainExp, ResultUp, msg);
        }

        private messages.up.IdNum GetIdNum(int stockId, int num)
        {
            messages.up.IdNum idNum = new messages.up.IdNum();
            idNum.id = stockId;
            idNum.num = num;
            return idNum;
        }

        /// <summary>
        /// 花费金币将船只升到等级上限
        /// </summary>
        public void Upgrade(int shipid)
        {
            messages.up.Upgrade msg = new messages.up.Upgrade();
            msg.shipid = shipid;
            conn.Fetch(CMD.Upgrade, ResultUp, msg);
        }

        private void ResultUp(RecvEvent recv)
        {
            // Failed replies stop here, so no callback runs and the view keeps its old values.
            if (Errors.CheckOk(recv, true))
            {
                AwardVo vo = Proxies.player.UpdateAssets(recv.param);
                Proxies.ani.ShowAward(vo);
                upDone();
            }
        }

        /// <summary>
        /// 出战船只开始训练
        /// </summary>
        public void HangStart()
        {
            conn.Fetch(CMD.HangStart, ResultHangStart, new messages.up.HangStart());
        }

        private void ResultHangStart(RecvEvent recv)
        {
            if (Errors.CheckOk(recv, true))
            {
                // The reply is cast with as, so a reply of another type reaches the callback as
                // null.
                hangStartDone(recv.param as messages.down.HangStart);
            }
        }

        public void HangStop()
        {
            conn.Fetch(CMD.HangStop, ResultHangEnd, new messages.up.HangStop());
        }

        /// <summary>
        /// 花费金币立即完成训练
        /// </summary>
        public void HangFast()
        {
            conn.Fetch(CMD.HangFast, ResultHangEnd, new messages.up.HangFast());
        }

        private void ResultHangEnd(RecvEvent recv)
        {
            if (Errors.CheckOk(recv, true))
            {
                AwardVo vo = Proxies.player.UpdateAssets(recv.param);
                Proxies.ani.ShowAward(vo);
                hangEndDone();
            }
        }
    }
}
