/*
 * Handles the network side of the challenge screen and reports back through three callback fields
 * set by the panel. Init registers two server-push listeners and requests the enter data; Clear
 * removes them and sends a leave message, so the two are called as a pair. Challenge, watch and
 * reward requests go through conn.Fetch with one result handler each. A successful challenge or
 * watch passes Dare.Show to Proxies.fight.Save.
 */
using System;
using framework.mvc;
using framework.service;
using managers;
using managers.vo;
using messages;
using messages.down;
using messages.up;
using DareLeave = messages.up.DareLeave;
using service.events;

namespace dare.model
{
    public class DareModel:Model
    {
        public Action<messages.down.DareEnter> enterDone;
        public Action<DareMsgUpdate> msgUpdate;
        public Action<int> refreshAward;

        public void Init()
        {
            conn.AddEventListener(CMD.DareRankUpdate, ResultDareRankUpdate);
            conn.AddEventListener(CMD.DareMsgUpdate, ResultDareMsgUpdate);
            DareEnter();
        }

        public void Clear()
        {
            conn.RemoveEventListener(CMD.DareRankUpdate, ResultDareRankUpdate);
            conn.RemoveEventListener(CMD.DareMsgUpdate, ResultDareMsgUpdate);
            DareLeave();
        }

        public void DareEnter()
        {
            messages.up.DareEnter param = new messages.up.DareEnter();
            conn.Fetch(CMD.DareEnter, ResultDareEnter, param);
        }

        /// <summary>
        /// Any rank change pushed by the server re-requests the whole enter data rather than
        /// patching the current one.
        /// </summary>
        private void ResultDareRankUpdate(com.jallevia.events.Event e)
        {
            DareEnter();
        }

        private void ResultDareMsgUpdate(com.jallevia.events.Event e)
        {
            RecvEvent recv = e as RecvEvent;

            var msg = recv.param as DareMsgUpdate;

            // The pushed message is handed to the panel unchanged.
            msgUpdate(msg);
        }

        private void ResultDareEnter(RecvEvent recv)
        {
            if (!Errors.CheckOk(recv, true)) return;

            enterDone(recv.param as messages.down.DareEnter);
        }

        public void Dare(int rank,bool isForced)
        {
            messages.up.Dare param = new messages.up.Dare();
            param.rank = rank;
            // Kept so a forced retry from the cost alert reuses the same rank.
            dareRank = rank;
            param.isForced = isForced;
            conn.Fetch(CMD.Dare, ResultDare, param);
        }

        private static Action hw;
        private static Action hx;
        private int dareRank;
        private void ResultDare(RecvEvent recv)
        {
            // Status 64 is checked before CheckOk. Instead of an error it shows a cost alert whose
            // confirm calls DareForced, which resends the same rank with isForced true.
            if (recv.status == 64)
            {
                uihandler.MoneyAlert.Show(framwork.cc.C.c("当前处于挑战冷却时间,是否立即挑战？"), DareForced, null, framwork.cc.C.c("挑战"),
                    managers.data.VariableData.DareCdCost());
                return;
            }

            if (!Errors.CheckOk(recv, true)) return;
            // On success the reply's assets are applied and shown. Then all Lv1 panels close,
            // which includes the Dare panel, since it opens at Lv1.
            AwardVo vo = Proxies.player.UpdateAssets(recv.param);
            Proxies.ani.ShowAward(vo);

            Proxies.fight.Save(dare.Dare.Show);
            framework.gui.Panel.CloseLv(framework.gui.MonoWapper.LayerDistance.Lv1);
        }


        private void DareForced()
        {
            Dare(dareRank,true);
        }

        public void FightWatch(string sid)
        {
            messages.up.FightWatch fw = new messages.up.FightWatch();
            fw.fightId = sid;
            conn.Fetch(CMD.FightWatch, ResultFightWatch, fw);
        }

        private void ResultFightWatch(RecvEvent recv)
        {
            if (!Errors.CheckOk(recv, true)) return;

            Proxies.fight.Save(dare.Dare.Show);
        }

        public void DareAward()
        {
            conn.Fetch(CMD.DareAward, ResultDareAward, new messages.up.DareAward());
        }

        private void ResultDareAward(RecvEvent recv)
        {
            if (!Errors.CheckOk(recv, true)) return;

            messages.down.DareAward data = recv.param as messages.down.DareAward;

            AwardVo vo = Proxies.player.UpdateAssets(data);

            Proxies.ani.ShowAward(vo);

            // Player state is updated before the panel callback, so both carry the same award
            // status.
            Proxies.player.UpdateDareAward(data.awardStatus);

            refreshAward(data.awardStatus);
        }

        public void DareLeave()
        {
            // Sent without a result handler, so no reply to leaving is processed.
            conn.Send(CMD.DareLeave, new DareLeave());
        }

        
    }
}
