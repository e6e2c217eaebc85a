/*
 * Sends watch, rob, help and look requests about other players and routes each reply. Each of the
 * three watch requests keeps one pending callback: the request stores it, and the reply handler
 * calls it only on a successful reply, then clears it either way. Rob, Help and Look take no
 * callback; Rob plays a sound on success, and Help and Look only run the shared error check.
 */
using framework.service;
using messages;
using messages.down;
using messages.up;
using service.events;
using System;
namespace managers
{
    public class RoleProxy : framework.mvc.Model
    {
        /// <summary>
        /// One slot per watch kind: a second request sent before the first reply replaces the
        /// stored callback.
        /// </summary>
        private Action<messages.down.SceneWatch> sceneDone;
        private Action<messages.down.CaptainBrief> captainWatchDone;
        private Action<messages.down.ShipBrief> shipWatchDone;


        public RoleProxy()
        {
        }

        #region 场景观察

        public void SceneWatch(int id, Action<messages.down.SceneWatch> doneFunc)
        {
            sceneDone = doneFunc;
            messages.up.SceneWatch req = new messages.up.SceneWatch();
            req.id = id;
            conn.Fetch(CMD.SceneWatch, ResultSceneWatch, req);
        }

        private void ResultSceneWatch(RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                sceneDone(recv.param as messages.down.SceneWatch);
            }
            // Also cleared on failure, so the caller gets no callback when the reply is an error.
            sceneDone = null;
        }

        #endregion

        #region 船长观察

        public void CaptainBrief(string roleid, int id, Action<messages.down.CaptainBrief> doneFunc)
        {
            captainWatchDone = doneFunc;
            messages.up.CaptainBrief req = new messages.up.CaptainBrief();
            req.assignedId = id;
            req.roleid = roleid;
            conn.Fetch(CMD.CaptainBrief, ResultCaptainBrief, req);
        }

        private void ResultCaptainBrief(RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                captainWatchDone(recv.param as messages.down.CaptainBrief);
            }
            captainWatchDone = null;
        }

        #endregion

        #region 船只观察

        public void ShipBrief(string roleid, int id, Action<messages.down.ShipBrief> doneFunc)
        {
            shipWatchDone = doneFunc;
            messages.up.ShipBrief req = new messages.up.ShipBrief();
            req.assignedId = id;
            req.roleid = roleid;
            conn.Fetch(CMD.ShipBrief, ResultShipBrief, req);
        }

        private void ResultShipBrief(RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                shipWatchDone(recv.param as messages.down.ShipBrief);
            }
            shipWatchDone = null;
        }

        #endregion

        #region 抢劫
        /// <summary>
        /// 场景的抢劫
        /// </summary>
        public void Rob(int id)
        {
            messages.up.Rob req = new messages.up.Rob();
            req.id = id;
            conn.Fetch(CMD.Rob, ResultRob, req);
        }

        private void ResultRob(RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                // Only a successful rob plays the sound; a failed reply does nothing beyond the
                // error check.
                Proxies.sound.ShowSound("抢劫");
            }
        }
        #endregion

        #region 帮助
        /// <summary>
        /// 帮助
        /// </summary>
        public void Help(int id)
        {
            messages.up.Help req = new messages.up.Help();
            req.id = id;
            conn.Fetch(CMD.Help, Result, req);
        }
        #endregion

        #region 看看
        /// <summary>
        /// 看看
        /// </summary>
        public void Look(int id)
        {
            messages.up.Look req = new messages.up.Look();
            req.id = id;
            conn.Fetch(CMD.Look, Result, req);
        }
        #endregion

        /// <summary>
        /// Shared by Help and Look; the result of the check is not used further.
        /// </summary>
        private void Result(RecvEvent recv)
        {
            Errors.CheckOk(recv);
        }
    }
}
