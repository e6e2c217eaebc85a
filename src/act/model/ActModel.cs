/*
 * Sends the activity panel's server requests and hands each successful reply to a callback. The
 * three Watch requests report through bossDone, fubenDone and awardDone, which must be assigned
 * before a reply comes back. TimedLoginAward takes its callback as an argument and applies the
 * reward to the player before calling it. A reply that fails Errors.CheckOk calls no callback.
 */
using System;
using static protobufdata.Param;
using managers;
using UnityEngine;
using managers.vo;
using UnityEngine.UI;

namespace act.model
{
    public class ActModel : framework.mvc.Model
    {
        public System.Action<messages.down.ActBossWatch> bossDone;
        public System.Action<messages.down.FubenWatch> fubenDone;
        public System.Action<messages.down.TimedLoginWatch> awardDone;
        public System.Action awardGetDone;
        public ActModel()
        {
        }

        public void ActBossWatch(int id)
        {
            messages.up.ActBossWatch param = new messages.up.ActBossWatch();
            param.id = id;
            conn.Fetch(messages.CMD.ActBossWatch, ResultActBossWatch, param);
        }

        void ResultActBossWatch(service.events.RecvEvent recv)
        {
            if (framework.service.Errors.CheckOk(recv))
            {
                messages.down.ActBossWatch data = recv.param as messages.down.ActBossWatch;
                bossDone(data);
            }
        }
        public void FubenWatch(int fubenid)
        {
            messages.up.FubenWatch param = new messages.up.FubenWatch();
            param.fubenid = fubenid;
            conn.Fetch(messages.CMD.FubenWatch, ResultFubenWatch, param);
        }
        void ResultFubenWatch(service.events.RecvEvent recv)
        {
            if (framework.service.Errors.CheckOk(recv))
            {
                messages.down.FubenWatch data = recv.param as messages.down.FubenWatch;
                fubenDone(data);
            }
        }

        public void TimedLoginWatch()
        {
            messages.up.TimedLoginWatch param = new messages.up.TimedLoginWatch();
            conn.Fetch(messages.CMD.TimedLoginWatch, ResultTimedLoginWatch, param);
        }
        void ResultTimedLoginWatch(service.events.RecvEvent recv)
        {
            if (framework.service.Errors.CheckOk(recv))
            {
                messages.down.TimedLoginWatch data = recv.param as messages.down.TimedLoginWatch;
                awardDone(data);
            }
        }

        /// <summary>
        /// Stores done in awardGetDone, so a second call made before the first reply arrives
        /// replaces the callback, and both replies then call the newer one.
        /// </summary>
        public void TimedLoginAward(Action done)
        {
            awardGetDone = done;
            messages.up.TimedLoginAward param = new messages.up.TimedLoginAward();
            conn.Fetch(messages.CMD.TimedLoginAward, ResultTimedLoginAward, param);
        }

        void ResultTimedLoginAward(service.events.RecvEvent recv)
        {
            if (framework.service.Errors.CheckOk(recv))
            {
                messages.down.TimedLoginAward data = recv.param as messages.down.TimedLoginAward;
                // Assets are updated and the award animation is shown before the stored status
                // changes and done runs, so done sees the updated player data.
                AwardVo vo = Proxies.player.UpdateAssets(data);
                Proxies.ani.ShowAward(vo);
                Proxies.player.vo.timedLoginStatus = data.status;
                awardGetDone();
            }
        }
    }
}
