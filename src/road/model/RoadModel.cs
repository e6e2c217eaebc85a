/*
 * Keeps the client-side state of the road scene and relays its server messages to the views.
 * SceneDone registers every command listener and then sends the SceneDone request. Its reply fills
 * zone, team id, speed, treasure lists and the event list. Pushed AOI, road-event, event-end and
 * boss updates are wrapped in AoiEvent objects and dispatched without changing much state. A
 * closed fight sends a MoveStart request to resume travel, and Destory removes the listeners that
 * SceneDone added.
 */
using com.jallevia.events;
using framework.mvc;
using framework.service;
using managers;
using map.model;
using messages;
using messages.down;
using messages.up;
using service.events;
using System.Collections.Generic;

namespace road.model
{
    public class RoadModel : Model
    {
        /// <summary>
        /// Assigned from the SceneDone reply; ResultMoveStart writes zone.pos[0], so that reply
        /// must arrive before any MoveStart reply.
        /// </summary>
        public Zone zone;
        public int teamid; //玩家队伍id
        public int speed;
        public List<Booty> treasure;
        public List<Booty> rawTreasure;
        /// <summary>
        /// Sorted by x in descending order when received; EventEnd removes entries from it by id.
        /// </summary>
        public List<EventInfo> events;

        public RoadModel() { }
        /// <summary>
        /// Listeners are added before the request is sent so the handler for its reply is already
        /// registered.
        /// </summary>
        public void SceneDone()
        {
            conn.AddEventListener(CMD.SceneDone, ResultSceneDone);
            conn.AddEventListener(CMD.SceneAoi, ResultAoi);
            conn.AddEventListener(CMD.Arrive, ResultArrive);
            conn.AddEventListener(CMD.MoveStart, ResultMoveStart);
            conn.AddEventListener(CMD.EventEnd, EventEnd);
            conn.AddEventListener(CMD.RoadEvent, ResultRoadEvent);
            conn.AddEventListener(CMD.ActBossUpdate, ResultActBossUpdate);

            // Once a fight window closes, the server is asked to start moving again.
            Proxies.fight.AddListener(managers.events.FightEvent.FIGHT_CLOSE, FightClose);

            var c = new messages.up.SceneDone();
            conn.Send(CMD.SceneDone, c);
        }

        public void Destory()
        {
            conn.RemoveEventListener(CMD.SceneDone, ResultSceneDone);
            conn.RemoveEventListener(CMD.EventEnd, EventEnd);
            conn.RemoveEventListener(CMD.MoveStart, ResultMoveStart);
            conn.RemoveEventListener(CMD.SceneAoi, ResultAoi);
            conn.RemoveEventListener(CMD.Arrive, ResultArrive);
            conn.RemoveEventListener(CMD.RoadEvent, ResultRoadEvent);
            conn.RemoveEventListener(CMD.ActBossUpdate, ResultActBossUpdate);

            Proxies.fight.RemoveListener(managers.events.FightEvent.FIGHT_CLOSE, FightClose);
        }

        private void FightClose()
        {
            MoveStart();
        }

        private void MoveStart()
        {
            var data = new messages.up.MoveStart();
            conn.Send(CMD.MoveStart, data);
        }

        /// <summary>
        /// Only the x coordinate of the zone position changes; both treasure lists are replaced
        /// wholesale before MOVE_START is dispatched.
        /// </summary>
        private void ResultMoveStart(Event e)
        {
            var sce = e as RecvEvent;
            var ms = sce.param as messages.down.MoveStart;
            zone.pos[0] = ms.x;
            treasure = ms.treasure;
            rawTreasure = ms.rawTreasure;
            Dispatch(AoiEvent.MOVE_START);
        }

        private void ResultAoi(Event e)
        {
            var sce = e as RecvEvent;

            // AOI pushes are forwarded without an error check.
            var ae = new AoiEvent(AoiEvent.ENTER_LEAVE);
            ae.aoiData = sce.param as SceneAoi;
            DispatchEvent(ae);
        }

        private void ResultRoadEvent(Event e)
        {
            var sce = e as RecvEvent;
            var ae = new AoiEvent(AoiEvent.ROAD_EVENT);
            ae.roadEvent = sce.param as RoadEvent;
            DispatchEvent(ae);
        }

        private void ResultSceneDone(Event e)
        {
            var sce = e as RecvEvent;
            if(Errors.CheckOk(sce, true))
            {
                var d = sce.param as messages.down.SceneDone;

                zone = d.zone;
                teamid = d.id;
                speed = d.speed;
                events = d.events;
                // Descending by x: events at x 300, 800 and 500 end up ordered 800, 500, 300.
                events.Sort((x, y) =>
                {
                    return y.x.CompareTo(x.x);
                });
                rawTreasure = d.rawTreasure;
                treasure = d.treasure;
               // The event type dispatched here is the command value itself, not an AoiEvent type.
               Dispatch(CMD.SceneDone);
            }
        }

        /// <summary>
        /// Removes only the first event with the matching id; EVENT_END is dispatched even when no
        /// entry matched.
        /// </summary>
        private void EventEnd(Event e)
        {
            var recv = e as RecvEvent;
            var result = recv.param as messages.down.EventEnd;

            for (var i = 0; i < events.Count; i++)
            {
                var ef = events[i];
                if (ef.id == result.id)
                {
                    events.RemoveAt(i);
                    break;
                }
            }
            var ea = new AoiEvent(AoiEvent.EVENT_END);
            ea.eventId = result.id;
            DispatchEvent(ea);
        }

        public void Arrive()
        {
            messages.up.Arrive data = new messages.up.Arrive(); 
            conn.Send(CMD.Arrive, data);
        }

        private void ResultArrive(Event e)
        {
            var sce = e as RecvEvent;
            if (Errors.CheckOk(sce, true))
            {
                // The listener is removed after the first successful reply, so later Arrive
                // replies are ignored; a failed reply leaves it registered.
                conn.RemoveEventListener(CMD.Arrive, ResultArrive);

                var mg = sce.param as messages.down.Arrive;
                Proxies.player.ChangeZone(mg.zone);
            }
        }

        /// <summary>
        /// Only the event id is passed to the role proxy.
        /// </summary>
        public void RoBoss(EventInfo info)
        {
            Proxies.role.Rob(info.id);
        }

        public void LeaveRoad()
        {
            var lr = new messages.up.LeaveRoad();
            // Uses Fetch with a direct callback instead of a registered listener.
            conn.Fetch(CMD.LeaveRoad, ResultLeaveRoad, lr);
        }

        private void ResultLeaveRoad(RecvEvent recv)
        {
            // The reply is only checked for errors; no state changes here.
            Errors.CheckOk(recv, true);
        }


        public void CompleteFuben()
        {
            var i = new messages.up.CompleteFuben();
            conn.Fetch(CMD.CompleteFuben, ResultCompleteFuben, i);
        }

        private void ResultCompleteFuben(RecvEvent recv)
        {
            if (Errors.CheckOk(recv, true))
            {
                var result = recv.param as messages.down.CompleteFuben;
                // Stores the remaining free completions and the coin cost of the next one, then
                // passes the whole reply to UpdateAssets.
                Proxies.player.vo.cmpfbNum = result.cmpfbNum;
                Proxies.player.vo.cmpfbTongbao = result.cmpfbTongbao;
                Proxies.player.UpdateAssets(recv.param);
            }
        }

        /// <summary>
        /// Boss updates are dispatched only when the reply passes the error check.
        /// </summary>
        private void ResultActBossUpdate(Event e)
        {
            var sce = e as RecvEvent;
            if(Errors.CheckOk(sce, true))
            {
                var ae = new AoiEvent(AoiEvent.BOSS_ACT_UPDATE);
                ae.actBoss = sce.param as ActBossUpdate;
                DispatchEvent(ae);
            }
        }

    }
}
