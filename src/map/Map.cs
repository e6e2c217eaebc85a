/*
 * 近海场景
 */
using map.model;
using map.view.ship;
using UnityEngine;
using component;
using framework.gui;
using pathfinding;
using map.view.bg;
using System.Collections.Generic;
using map.view.obj;
using com.jallevia.events;
using System;
using fuben;
using framework.utils;
using framework;
using System.Linq;
using messages.down;
using managers.events;
using managers.data;
using managers;
using managers.constant;

namespace map
{

    /// <summary>
    /// Near-sea map scene. InitStart sets up the camera, background, touch input and markers, then
    /// asks the model for scene data. PmDone creates the player ship and resumes travel. A tap
    /// flows through PlayerMoveP, PlayerMoveL, finder.FindPath and the "寻路完成" event into
    /// ResultPath, which sends the route to the model and the ship. The player's ly is the negation
    /// of the y that the model and targets use.
    /// </summary>
    public class Map : framework.gui.Scene
    {
        MapPathFinder finder;
        MapRoleGroup player;
        MapAb ab;
        MapModel pm;
        map.component.MapCamera mapCamera;
        MainCamera mainCamera;
        PathTipsAni pathTips;
        MaoDian maoDian;
        MapObj mapObj;
        /// <summary>
        /// Ships of other players currently in view, each matched by info.id. The local player is
        /// held in player and is never in this list.
        /// </summary>
        private List<MapRoleGroup> roleList = new List<MapRoleGroup>();

        public Map() : base()
        {

        }

        protected override void InitScene()
        {
            finder = new MapPathFinder();
            ab = new MapAb();
            // Path data is loaded before any FindPath call. Results come back through the "寻路完成"
            // event, handled by ResultPath.
            finder.SetPath(ab.LoadMapPath(), 272, 224);
            finder.AddEventListener("寻路完成", ResultPath);
            pm = new MapModel();
            pm.AddEventListener(AoiEvent.ENTER_LEAVE, AOIHandler);
            pm.AddEventListener(AoiEvent.LINE_UPDATE, LineUpdateHandler);
            // The FIGHT_SHOW listener lasts for the whole scene and is removed only in OnDestroy,
            // while go_city follows OnActive and Disabled.
            managers.Proxies.fight.AddListener(managers.events.FightEvent.FIGHT_SHOW, FightShow);
        }





        protected override void OnActive()
        {
            Proxies.map.AddListener("go_city", GoCity);
        }

        protected override void Disabled()
        {
            Proxies.map.RemoveListener("go_city", GoCity);
        }

        void OnDestroy()
        {
            pm.Destory();
            pathTips.Destory();
            managers.Proxies.fight.RemoveListener(managers.events.FightEvent.FIGHT_SHOW, FightShow);
        }
        

        /// <summary>
        /// When a fight is shown, the city route and target point are cleared, and the stop
        /// handling runs as if the ship had halted.
        /// </summary>
        void FightShow()
        {
            Proxies.map.ClearTargetCityList();
            Proxies.map.ClearTargetPoint();
            PlayerStopHandler();
        }
        protected override void InitStart()
        {
            GL.Clear(true, true, UnityEngine.Color.white);
            global::component.MainCamera cam = GameObject.Find("MainCamera").GetComponent<global::component.MainCamera>();
            mainCamera = cam;
            // 3.4 is the starting zoom. Two-finger moves later set it to twoMvDis*10.
            mainCamera.ChangeOrthographicSize(3.4f);
            mapCamera = GameObject.Find("MainCamera").GetComponent<map.component.MapCamera>();
            mapCamera.SetData(finder.W, finder.H);
            // The camera is parked away from the map until PmDone looks at the player.
            mapCamera.transform.position = new UnityEngine.Vector3(1000f, 1000f);
            pathTips = new PathTipsAni(framework.Core.uiCanvas.transform);
            maoDian = new MaoDian(mainCamera);
            //第一次加载近海
            GameObject mapBg = new GameObject("mapBg");
            MapBgCreater bgCreater = mapBg.AddComponent<MapBgCreater>();
            // Taps on the background arrive at PlayerMoveP with the touched world position.
            bgCreater.moveFunc = PlayerMoveP;
            bgCreater.ab = this.ab;
            bgCreater.mapCamera = mapCamera;
            GameObject items = new GameObject("mapItems");
            mapObj = items.AddComponent<MapObj>();

            Debug.Log("近海初始化");
            //注册点点放大近海地图事件
            framework.utils.TouchManager touch = this.gameObject.AddComponent<framework.utils.TouchManager>();
            touch.onTwoTouchMoved += OnDoubleMoved;

            // The SceneDone listener is added before pm.SceneDone is called, so PmDone is in place
            // when the scene data arrives.
            pm.AddListener(messages.CMD.SceneDone, PmDone, true);
            pm.SceneDone();
        }

        void OnDoubleMoved(TouchEventArgs args)
        {
            mainCamera.ChangeOrthographicSize(args.twoMvDis * 10);
        }
        void PmDone()
        {
            Proxies.sound.ShowBgm("bg");
            // The player must exist before the camera looks at it and before GoCity, because both
            // read player.
            InitPlayer();
            Proxies.dialog.TouchSave();
            Debug.Log("近海数据获取完成");
            mapCamera.LookPos(player.x, player.y);
            mapCamera.target = player.gameObject;
            GoCity();
            // On return from a fuben, a non-empty rawTreasure shows the booty panel. Otherwise the
            // lose panel is shown.
            if (managers.Proxies.player.isFubenLeave)
            {
                if (pm.rawTreasure.Count > 0)
                {
                    fuben.FubenBooty.Show(pm.treasure, pm.rawTreasure);
                }
                else
                {
                    fuben.FubenBooty.ShowLose();
                }

            }
        }

        /// <summary>
        /// Builds an EnterInfo for the local player from the model and the proxies. The same
        /// MapRoleGroup type is used as for other ships, with the final flag true here and false in
        /// EnterShip.
        /// </summary>
        void InitPlayer()
        {
            messages.down.EnterInfo playerInfo = new messages.down.EnterInfo();

            playerInfo.id = pm.teamid;
            playerInfo.x = pm.zone.pos[0];
            playerInfo.y = pm.zone.pos[1];
            playerInfo.speed = pm.speed;
            playerInfo.name = Proxies.player.vo.name;
            playerInfo.campid = Proxies.player.vo.campid;
            playerInfo.isSeaking = Proxies.player.vo.isSeaking;
            playerInfo.plat = Proxies.player.vo.plat;
            playerInfo.server = Proxies.player.vo.server;
            playerInfo.power = Proxies.ship.GetPower();
            List<ShipDetail> list = Proxies.ship.GetMasterList();

            // One TeamRes is added per ship in the master list, carrying its data id and shipid.
            foreach (ShipDetail shipDetail in list)
            {
                messages.down.EnterInfo.TeamRes res = new messages.down.EnterInfo.TeamRes();
                res.id = shipDetail.data.id;
                res.shipid = shipDetail.shipid;
                playerInfo.teamres.Add(res);
            }

            player = new MapRoleGroup(ab, playerInfo, mainCamera, true);
            player.AddListener(ShipViewEvent.STOP, PlayerStopHandler);
        }

        void PlayerStopHandler()
        {
            // The stop position is reported with y negated. Then arrival is checked, and the route
            // tip and anchor marker are closed.
            pm.SceneStop(player.lx, -player.ly);
            CheckTarget();
            pathTips.Close();
            maoDian.Close();
        }
        void CheckTarget()
        {
            protobufdata.Param.City target = managers.Proxies.map.GetTargetCity();
            if (target != null)
            {
                // Arrival compares grid cells with the target's y negated: a city at pos (40, 25)
                // matches lx=40 and ly=-25. When a target city exists, targetPoint is not checked.
                if (player.lx == target.pos[0] && player.ly == -target.pos[1])
                {
                    pm.ArrivePort(target.id);
                    Proxies.map.ClearCurrTargetCity();
                }
            }
            else
            {
                if (Proxies.map.targetPoint != null)
                {
                    if (player.lx == Proxies.map.targetPoint[0] && player.ly == -Proxies.map.targetPoint[1])
                    {
                        Proxies.map.ClearTargetPoint();
                    }
                }
            }
        }

        void PlayerMoveP(Vector2 target)
        {
            // World coordinates are turned into grid cells by MapUtils.GetL. A manual tap clears
            // the city route list but leaves targetPoint.
            int tx = MapUtils.GetL(target.x);
            int ty = MapUtils.GetL(target.y);
            PlayerMoveL(tx, ty);
            pathTips.Show(tx, ty);
            Proxies.map.ClearTargetCityList();
        }

        void PlayerMoveL(int tx, int ty)
        {
            Vector2 of = player.GetPos();
            int ox = MapUtils.GetL(of.x);
            int oy = MapUtils.GetL(of.y);
            // If the ship already stands on the target cell, no path search runs; only the arrival
            // check does.
            if (ox == tx && oy == ty)
            {
                CheckTarget();
                return;
            }
            finder.FindPath(ox, oy, tx, ty);
        }

        private void ResultPath(com.jallevia.events.Event e)
        {
            PathEvent pathEvent = e as PathEvent;
            // An empty or null path skips movement and only runs the arrival check.
            if (pathEvent != null && pathEvent.path != null && pathEvent.path.Count != 0)
            {
                pm.SceneLine(player.lx, -player.ly, pathEvent.path);
                player.UpdataPath(pathEvent.path);
                NodeO last = pathEvent.path[pathEvent.path.Count - 1];
                // The anchor marker goes on the last path node, with y negated.
                maoDian.Show(last.x, -last.y);
            }
            else
            {
                CheckTarget();
            }
        }

        /// <summary>
        /// Resumes travel. A target city takes priority over a target point, and with neither set
        /// nothing happens.
        /// </summary>
        void GoCity()
        {
            protobufdata.Param.City target = Proxies.map.GetTargetCity();
            if (target != null)
            {
                // Targets store y with the opposite sign to the grid, hence the negation.
                PlayerMoveL(target.pos[0], -target.pos[1]);
                pathTips.Show(target);
            }
            else if (Proxies.map.targetPoint != null)
            {
                PlayerMoveL(Proxies.map.targetPoint[0], -Proxies.map.targetPoint[1]);
            }
        }

        /// <summary>
        /// AOI更新视野船只
        /// </summary>
        private void AOIHandler(com.jallevia.events.Event e)
        {
            AoiEvent aoiEvent = e as AoiEvent;
            SceneAoi aoidata = aoiEvent.aoiData;
            // An id already in roleList is not created a second time. Leaves are applied after
            // enters, so an id in both lists ends up removed.
            for (int i = 0; i < aoidata.enter.Count; i++)
            {
                EnterInfo enterInfo = aoidata.enter[i];
                bool can = roleList.Any(mapRoleItem => mapRoleItem.info.id == enterInfo.id);
                if (!can)
                {
                    EnterShip(enterInfo);
                }
            }
            DeleteShips(aoidata.leave);
        }

        private void LineUpdateHandler(com.jallevia.events.Event e)
        {
            AoiEvent aoiEvent = e as AoiEvent;
            SceneLineUp lineData = aoiEvent.lineData;
            // Each line update goes to the first role with the same id. An id with no matching
            // role is skipped, and the local player never matches.
            foreach (messages.down.SceneLineUp.LineInfo info in lineData.linelist)
            {
                foreach (MapRoleGroup roleitem in roleList)
                {
                    if (roleitem.info.id == info.id)
                    {
                        roleitem.UpdateLine(info.line);
                        break;
                    }
                }
            }
        }

        void EnterShip(EnterInfo enterInfo)
        {
            MapRoleGroup role = new MapRoleGroup(ab, enterInfo, mainCamera, false);
            roleList.Add(role);
        }

        void DeleteShips(List<int> leave)
        {
            List<MapRoleGroup> removeList = new List<MapRoleGroup>(leave.Count);
            // Matches are gathered before removal so roleList is not changed while it is being
            // enumerated. Each removed role is then destroyed.
            removeList.AddRange(roleList.Where(mapRoleItem => leave.IndexOf(mapRoleItem.info.id) != -1));
            foreach (MapRoleGroup item in removeList)
            {
                roleList.Remove(item);
                item.Destory();
            }
        }

    }
}
