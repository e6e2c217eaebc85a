/*
 * Sends a strengthen request built from the materials whose count is positive. On a successful
 * reply, it applies the returned assets to the player, plays the award and strengthen animations,
 * and then invokes strengthDone.
 */
using framework.mvc;
using messages.down;
using messages.up;
using service.events;
using System;
using System.Collections.Generic;

namespace strength.model
{
    public class StrengthModel : Model
    {

        /// <summary>
        /// Runs after every successful reply and is invoked with no null check, so it must be
        /// assigned before Strengthen is called.
        /// </summary>
        public Action strengthDone;

        public StrengthModel()
        {

        }

        public void Strengthen(int stockid, List<StrengthMaterial> materialList, Boolean opt)
        {
            messages.up.Strengthen send = new messages.up.Strengthen();
            foreach (StrengthMaterial vo in materialList)
            {
                // Materials with a count of zero are left out of the stock list, so only the
                // chosen ones are sent with their amounts.
                if (vo.count > 0)
                {
                    messages.up.IdNum num = new messages.up.IdNum();
                    num.id = vo.item.stockId;
                    num.num = vo.count;
                    send.stocklist.Add(num);
                }
            }
            send.stockId = stockid;
            send.tongbaoOpt = opt;
            conn.Fetch(messages.CMD.Strengthen, ResultStrengthen, send);
        }

        private void ResultStrengthen(RecvEvent recv)
        {
            if (framework.service.Errors.CheckOk(recv, true))
            {
                messages.down.Strengthen data = recv.param as messages.down.Strengthen;

                managers.vo.AwardVo vo = managers.Proxies.player.UpdateAssets(data);
                managers.Proxies.ani.ShowAward(vo);
                managers.Proxies.ani.ShowStrengthen(data.ending);
                strengthDone();
            }
        }
    }
}
