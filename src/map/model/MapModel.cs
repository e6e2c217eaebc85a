/*
 * Acts as the client side of the map scene protocol: it sends scene requests through conn and
 * turns server replies and pushes into local state and events. SceneDone must run first, because
 * it stores the zone, team id, speed and treasure lists and registers the listeners for area
 * updates and line updates. Destory removes those same listeners. Area and line pushes are wrapped
 * in AoiEvent and re-dispatched, so views listen to the model instead of the connection.
 */
using System;
using framework.service;
using map.component;
using map.view;
using messages;
using messages.down;
using messages.up;
using managers;
using pathfinding;
using com.jallevia.events;
using map.model;
using service.events;
using framework.mvc;
using System.Collections.Generic;
using managers.vo;
using uihandler;
using framework.gui;

namespace map.model
{
    /// <summary>
    /// A single event type carries several payloads. Each dispatch fills only the field that
    /// matches its type string, e.g. aoiData for ENTER_LEAVE and lineData for LINE_UPDATE.
    /// </summary>
    public class AoiEvent : com.jallevia.events.Event
    {
        public static String MOVE_START = "MOVE_START";
        public static String ENTER_LEAVE = "ENTER_LEAVE";
        public static String LINE_UPDATE = "LINE_UPDATE";
        public static String EVENT_END = "EVENT_END";
        public static String ROAD_EVENT = "ROAD_EVENT";
        public static String BOSS_ACT_UPDATE = "BOSS_ACT_UPDATE";

        public SceneAoi aoiData;
        public SceneLineUp lineData;
        public int eventId;

        public RoadEvent roadEvent;
        public ActBossUpdate actBoss;
        public AoiEvent(String type) : base(type) {
        }

    }

    public class MapModel : Model
    {
        public Zone zone;
        public int teamid;
        public int speed;
        public List<Booty> treasure;
        public List<Booty> rawTreasure;

        public void SceneDone() {
            messages.up.SceneDone msg = new messages.up.SceneDone();
            conn.Fetch(CMD.SceneDone, ResultSceneDone, msg);
            // The handlers are added after the request is sent, but they are kept for the rest of
            // the scene and removed only in Destory.
            conn.AddEventListener(CMD.SceneAoi, this.ResultAoi, false);
            conn.AddEventListener(CMD.SceneLineUp, this.LineUpdate, false);
        }

        private void ResultAoi(com.jallevia.events.Event e)
        {
            RecvEvent recv = e as RecvEvent;
            AoiEvent ea = new AoiEvent(AoiEvent.ENTER_LEAVE);
            ea.aoiData = recv.param as SceneAoi;
            DispatchEvent(ea);
        }

        private void LineUpdate(com.jallevia.events.Event e) {
            RecvEvent recv = e as RecvEvent;
            AoiEvent ea = new AoiEvent(AoiEvent.LINE_UPDATE);
            ea.lineData = recv.param as SceneLineUp;
            DispatchEvent(ea);
        }

        /// <summary>
        /// On an error reply nothing is stored and SceneDone is not dispatched.
        /// </summary>
        private void ResultSceneDone(RecvEvent recv) {
            if (Errors.CheckOk(recv)) {
                messages.down.SceneDone done = recv.param as messages.down.SceneDone;
                zone = done.zone;
                teamid = done.id;
                speed = done.speed;
                rawTreasure = done.rawTreasure;
                treasure = done.treasure;
                // The player's lists are cleared and refilled rather than replaced, so any holder
                // of those list objects sees the new contents.
                managers.Proxies.player.vo.treasure.Clear();
                foreach(var data in treasure) {
                    managers.Proxies.player.vo.treasure.Add(data);
                }
                managers.Proxies.player.vo.rawTreasure.Clear();
                foreach (var data in rawTreasure)
                {
                    managers.Proxies.player.vo.rawTreasure.Add(data);
                }
                
                    // Fires only after every field and the player's treasure lists are updated, so
                    // listeners can read them right away.
                    Dispatch(CMD.SceneDone);
            }
        }

        /// <summary>
        /// The route sent begins with the current cell, followed by every path node. Example:
        /// current (5,7) and path [(6,7),(8,9)] send [(5,7),(6,7),(8,9)].
        /// </summary>
        public void SceneLine(int lx, int ly, List<NodeO> path)
        {
            messages.up.SceneLine msg = new messages.up.SceneLine();
            messages.up.Pos p = new messages.up.Pos();
            p.x = lx;
            p.y = ly;
            msg.line.Add(p);
            foreach(NodeO item in path)
            {
                p = new messages.up.Pos();
                p.x = item.x;
                p.y = item.y;
                msg.line.Add(p);
            }
            conn.Fetch(CMD.SceneLine, Result, msg);
        }


        public void SceneStop(int lx, int ly)
        {
            messages.up.SceneStop msg = new messages.up.SceneStop();
            msg.x = lx;
            msg.y = ly;
            conn.Fetch(CMD.SceneStop, Result, msg);
        }

        /// <summary>
        /// Shared reply callback for SceneLine and SceneStop; it does nothing with the reply.
        /// </summary>
        void Result(RecvEvent obj)
        {

        }

        public void ArrivePort(int cityid)
        {
            messages.up.ArrivePort msg = new messages.up.ArrivePort();
            msg.cityid = cityid;
            conn.Fetch(CMD.ArrivePort, ResultArrivePort, msg);
        }

        /// <summary>
        /// In order: merge the port's assets into the player, switch to the port's zone, then show
        /// the award built from that merge.
        /// </summary>
        private void ResultArrivePort(RecvEvent recv) {
            if (Errors.CheckOk(recv))
            {
                messages.down.ArrivePort port = recv.param as messages.down.ArrivePort;
                AwardVo award = Proxies.player.UpdateAssets(port);
                Proxies.player.ChangeZone(port.zone);
                Proxies.ani.ShowAward(award);
            }
        }

        public void Destory() {
            conn.RemoveEventListener(CMD.SceneAoi, this.ResultAoi);
            conn.RemoveEventListener(CMD.SceneLineUp, this.LineUpdate);
        } //end func
    } //end model
} //end namespace
