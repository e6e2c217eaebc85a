/*
 * Road scene for both open-sea roads and instanced dungeons. InitStart picks the UI and road
 * length from the player's zone type, then asks the model for scene data. PmDone creates the
 * player and event items once that data arrives. After that, model events add, update and remove
 * other ships, start player movement, end events and update the boss. Only one of ui and fbUI is
 * ever created, and most handlers branch on which one exists.
 */
using System.Collections.Generic;
using com.jallevia.events;
using framework;
using framework.gui;
using managers;
using managers.data;
using map.model;
using messages;
using messages.down;
using static protobufdata.Param;
using Scene = framework.gui.Scene;
using road.component;
using road.model;
using road.view;
using UnityEngine;

namespace road
{
    public class Road : Scene
    {
        public const int maxY = 350;
        public const int minY = 50;
        public const int bossY = -50;

        public const int eventZ = -45;
        public const int bossZ = -49;
        private RoadCamera mapCamera;
        private MapAb ab;
        private RoadModel pm;
        private RoadRoleItem player;
        private protobufdata.Param.Road road;
        private RoadUI ui;
        private RoadFubenUI fbUI;
        private Transform shipParent;
        private List<RoadRoleItem> roleList = new List<RoadRoleItem>();
        private List<RoadEventItem> eventList = new List<RoadEventItem>();

        /// <summary>
        /// Runs before InitStart, so the model exists when InitStart hands it to RoadFubenUI and
        /// calls SceneDone.
        /// </summary>
        protected override void InitScene()
        {
            pm = new RoadModel();
            pm.AddEventListener(AoiEvent.ENTER_LEAVE, AOIHandler);
            pm.AddEventListener(AoiEvent.ROAD_EVENT, RoadEventHandler);
            pm.AddListener(AoiEvent.MOVE_START, MoveStartHandler);
            pm.AddEventListener(AoiEvent.EVENT_END, EventEndHandler);
            pm.AddEventListener(AoiEvent.BOSS_ACT_UPDATE, BossActUpdateHandler);
            var temp = new GameObject("ship");
            shipParent = temp.transform;
        }

        protected override void OnActive()
        {
            if (fbUI != null)
            {
                fbUI.gameObject.SetActive(true);
            }
            else if (ui != null)
            {
                ui.gameObject.SetActive(true);
            }
        }

        protected override void Disabled()
        {
            if (fbUI != null)
            {
                fbUI.gameObject.SetActive(false);
            }
            else if (ui != null)
            {
                ui.gameObject.SetActive(false);
            }
        }

        private void OnDestroy()
        {
            pm.Destory();
            if (fbUI != null)
            {
                GameObject.Destroy(fbUI.gameObject);
                fbUI = null;
            }
            else if (ui != null)
            {
                GameObject.Destroy(ui.gameObject);
                ui = null;
            }
            Proxies.sound.Clear("公海音乐", "副本音乐");
            pm.RemoveListener(CMD.SceneDone, PmDone);
            pm.RemoveListener(AoiEvent.MOVE_START, MoveStartHandler);
            pm.RemoveEventListener(AoiEvent.ENTER_LEAVE, AOIHandler);
            pm.RemoveEventListener(AoiEvent.ROAD_EVENT, RoadEventHandler);
            pm.RemoveEventListener(AoiEvent.EVENT_END, EventEndHandler);
            pm.RemoveEventListener(AoiEvent.BOSS_ACT_UPDATE, BossActUpdateHandler);
        }

        protected override void InitStart()
        {
            GL.Clear(true, true, Color.white);
            Proxies.sound.Clear();
            var canvasTran = Core.uiCanvas.transform;
            // Dungeon zones have no road record, so a Road is built with only the dungeon's
            // length.
            if (Proxies.player.vo.zone.type == managers.constant.ZoneType.ZONE_TYPE_FUBTN)
            {
                var fubenUi = Proxies.res.Load<GameObject>("Prefabs/module/fubenUI");
                fubenUi = GameObject.Instantiate(fubenUi, canvasTran, false);
                fubenUi.transform.SetAsFirstSibling();
                fbUI = new RoadFubenUI(fubenUi.transform, pm, stop, move);
                var fuben = FubenData.GetFuben(Proxies.player.vo.zone.fubenid);
                road = new protobufdata.Param.Road();
                road.length = fuben.length;
                Proxies.sound.ShowBgm("副本音乐");
            }
            else
            {
                var prefaba = Proxies.res.Load<GameObject>("Prefabs/module/roadUI");
                prefaba = GameObject.Instantiate(prefaba, canvasTran, false);
                prefaba.transform.SetAsFirstSibling();
                road = RoadData.GetRoad(Proxies.player.vo.zone.roadid);
                ui = new RoadUI(prefaba.transform);
                ui.SetRoad(road);
                Proxies.sound.ShowBgm("公海音乐");
            }
            ab = new MapAb();

            mapCamera = GameObject.Find("MainCamera").GetComponent<RoadCamera>();
            // Integer division turns the length into camera world units, e.g. 2050 gives 20.
            mapCamera.SetData(road.length/100);
            Debug.Log("公海初始化");

            pm.AddListener(CMD.SceneDone, PmDone, true);
            // Player and event items are created only in PmDone, after the model reports
            // SceneDone.
            pm.SceneDone();
        }

        private void move()
        {
            player.Move();
        }

        private void stop()
        {
            player.Stop();
        }
        
        private void PmDone()
        {
            // The data may arrive after the scene object is gone.
            if (gameObject == null)
            {
                return;
            }
            Proxies.dialog.TouchSave();
            InitPlayer();
            InitEvents();
            if (fbUI != null)
            {
                fbUI.Show(pm.rawTreasure);
            }
            Debug.Log("公海数据获取完成");
            // Jumps the camera to the player first and then lets it follow smoothly.
            mapCamera.LookPos(player.x);
            mapCamera.target = player.gameObject;
        }

        private void InitEvents()
        {
            for (var i = 0; i < pm.events.Count; i++)
            {
                var e = pm.events[i];
                var item = new RoadEventItem(shipParent, e);
                eventList.Add(item);
            }
        }

        /// <summary>
        /// Removes and disposes the first event item whose id matches the ended event.
        /// </summary>
        private void EventEndHandler(com.jallevia.events.Event e)
        {
            var evt = e as AoiEvent;
            for (var i = 0; i < eventList.Count; i++)
            {
                var item = eventList[i];
                if (evt.eventId == item.info.id)
                {
                    eventList.RemoveAt(i);
                    item.Dispose();
                    break;
                }
            }
        }

        private void InitPlayer()
        {
            var info = new EnterInfo();
            info.x = pm.zone.pos[0];
            info.y = pm.zone.pos[1];
            info.speed = pm.speed;
            info.name = Proxies.player.vo.name;
            info.campid = Proxies.player.vo.campid;
            info.isSeaking = Proxies.player.vo.isSeaking;
            info.plat = Proxies.player.vo.plat;
            info.server = Proxies.player.vo.server;
            info.power = Proxies.ship.GetPower();
            info.sos = 0;
            info.dir = Proxies.player.vo.zone.dir;
            info.id = pm.teamid;
            // The y taken from the zone position is replaced by a fixed 300.
            info.y = 300;
            var list = Proxies.ship.GetMasterList();
            foreach (var vo in list)
            {
                var res = new EnterInfo.TeamRes();
                res.id = vo.data.id;
                res.shipid = vo.shipid;
                info.teamres.Add(res);
            }
            // Only the local player gets move and arrive callbacks; ships from EnterShip get null.
            player = new RoadRoleItem(shipParent, ab, info, road.length, PlayerMoved, PlayerArrive);
        }

        private void PlayerMoved()
        {
            // In a dungeon, each event whose world x (evt.x/100) is at or to the right of the
            // player's x triggers RoBoss and stops the player. For example, evt.x = 1500 triggers
            // once player.x ≤ 15. On a road, the UI gets the player's x and direction.
            if(Proxies.player.vo.zone.type == managers.constant.ZoneType.ZONE_TYPE_FUBTN)
            {
                for(var i=0;i<pm.events.Count;i++){
                    var evt = pm.events[i];
                    if(player.x <= evt.x/100f){
                        pm.RoBoss(evt);
                        player.Stop();
                    }
                }
            }else{
                ui.SetPos(player.x, player.info.dir);
            }
        }

        private void PlayerArrive()
        {
            pm.Arrive();
        }

        private void MoveStartHandler()
        {
            if (fbUI != null)
            {
                fbUI.Show(pm.rawTreasure);
            }
            // Syncs x to the model's zone position before moving.
            player.SetX(pm.zone.pos[0]);
            player.Move();
        }

        /// <summary>
        /// Ships that enter with a known id are updated rather than created again; leavers are
        /// removed after all enters.
        /// </summary>
        private void AOIHandler(com.jallevia.events.Event e)
        {
            var aoi = (e as AoiEvent).aoiData;
            for (var i = 0; i < aoi.enter.Count; i++)
            {
                var enterInfo = aoi.enter[i];
                var role = GetRoleById(enterInfo.id);
                if (role == null)
                {
                    EnterShip(enterInfo);
                }
                else
                {
                    role.UpdateInfo(enterInfo);
                }
            }
            DeleteShips(aoi.leave);
        }

        private RoadRoleItem GetRoleById(int id)
        {
            for (var i = 0; i < roleList.Count; i++)
            {
                var role = roleList[i];
                if (role.info.id == id)
                {
                    return role;
                }
            }
            return null;
        }

        private void RoadEventHandler(com.jallevia.events.Event e)
        {
            var evt = e as AoiEvent;
            var roadEvent = evt.roadEvent;
            RoadRoleItem teamRole = GetRoleById(roadEvent.group.id);
            if (teamRole == null)
            {
                // The local player is not in roleList, so its own group is matched by id as a
                // fallback.
                if (roadEvent.group.id == player.info.id)
                {
                    teamRole = player;
                }
            }
            if (teamRole != null)
            {
                teamRole.UpdateInfo(roadEvent.group);
            }
        }

        private void EnterShip(EnterInfo enterInfo)
        {
            var role = new RoadRoleItem(shipParent, ab, enterInfo, road.length, null, null);
            Debug.Log(enterInfo.id + "进入了");
            roleList.Add(role);
        }

        /// <summary>
        /// Collects leavers first, then removes them, so roleList does not change while the first
        /// loop walks it.
        /// </summary>
        private void DeleteShips(List<int> leave)
        {
            if (leave.Count == 0)
            {
                return;
            }
            List<RoadRoleItem> dirList = new List<RoadRoleItem>(leave.Count);
            for (var i = 0; i < roleList.Count; i++)
            {
                var role = roleList[i];
                if (leave.Contains(role.info.id))
                {
                    dirList.Add(role);
                    Debug.Log(role.info.id + "离开了");
                }
            }

            for (var d = 0; d < dirList.Count; d++)
            {
                var role = dirList[d];
                roleList.Remove(role);
                role.Destory();
            }
        }

        private void BossActUpdateHandler(com.jallevia.events.Event e)
        {
            var actBoss = (e as AoiEvent).actBoss;
            // Only the road UI shows boss activity; in a dungeon the update is ignored.
            if (ui != null)
            {
                ui.UpdateBoss(actBoss);
            }
        }
    }
}
