/*
 * Builds and drives one fleet on the map: index 0 of teamres is the leader and each later entry is
 * a follower. The leader moves along server or path lines and, through the callback given to
 * SetLeader, reports each move to UpdateMoveLp. UpdateMoveLp keeps a newest-first history of
 * leader positions, and each follower replays the entry that matches its delay, so the ships trail
 * in a line. The group reads its position from the leader and re-raises the leader's stop as
 * ShipViewEvent.STOP.
 */
using System;
using System.Collections.Generic;
using component;
using com.jallevia.events;
using map.component;
using map.model;
using messages.down;
using UnityEngine;
using framework.utils;
using managers;
using pathfinding;
using uihandler;

namespace map.view.ship
{
    public class MapRoleGroup : EventDispatcher
    {
        public EnterInfo info;
        public MapRoleItem leader;

        readonly MapRoleItem[] muscles;
        List<Vector2> posList;

        public MapRoleGroup(MapAb mapAb, EnterInfo enterInfo, MainCamera mainCamera
            ,bool isPlayer = false)
        {
            this.info = enterInfo;
            // One slot per follower, so teamres must have at least one entry.
            this.muscles = new MapRoleItem[enterInfo.teamres.Count - 1];

            int lpNum = 0;
            MapRoleItem lastRole = null;
            float len = 0;
            // Starting facing for every ship.
            int rd = 2;

            for (int i = 0; i < enterInfo.teamres.Count; i++)
            {
                EnterInfo.TeamRes res = enterInfo.teamres[i];
                MapRoleItem role;
                if (i == 0)//队长
                {
                    if (isPlayer)
                    {
                        role = new MapPlayerItem(mapAb, res, "player_leader", OnMouseDown);
                    } 
                    else
                    {
                        role = new MapRoleItem(mapAb, res, "role_" + enterInfo.id + "_leader", OnMouseDown);
                    } 
                    
                    
                    role.SetLeader(info, UpdateMoveLp, StopHandler, mainCamera);
                    this.leader = role;
                }//end 队长
                else//队员
                {
                    String resName = isPlayer ? "player_" + res.shipid : "role_" + enterInfo.id + "_" + res.shipid;
                    role = new MapRoleItem(mapAb, res,
                    resName, OnMouseDown);
                    muscles[i-1] = role;
                    // Spacing grows by the mean of the two neighbours' widths and heights.
                    // Example: previous 1.0×0.6 and this 0.8×0.4 add 0.7, and GetL(0.7) = 2 cells.
                    // Because the sum carries over, later followers sit further back.
                    len += (lastRole.faceWidth + role.faceWidth + lastRole.faceHeight + role.faceHeight)/4;
                    role.SetMuscle(i,MapUtils.GetL(len));
                } //end 队员
                
                // After the loop this holds the last follower's delay, which sets the history
                // capacity.
                lpNum = role.delayPointNum;
                role.SetPos(enterInfo.x,enterInfo.y);
                role.SetDir(rd);
                role.speed = enterInfo.speed;//移动速度

                lastRole = role;
            }

            // Without followers, no history list is made and UpdateMoveLp returns at once.
            if (muscles.Length > 0)
            {
                this.posList = new List<Vector2>(lpNum);
                this.posList.Add(new Vector2(leader.x, leader.y));
                
            }
        }

        public GameObject gameObject
        {
            get { return leader.gameObject; }
        }

        internal Vector2 GetPos() {
            return leader.transform.position;
        }

        public float x
        {
            get { return leader.transform.position.x; }
        }

        public float y
        {
            get { return leader.transform.position.y; }
        }
        public int lx {
            // Grid coordinates from world position; ly is negative below the origin.
            get { return MapUtils.GetL(leader.transform.position.x); }
        }

        public int ly {
            get { return MapUtils.GetL(leader.transform.position.y); }
        }

        /// <summary>
        /// Puts every ship on the same cell at once.
        /// </summary>
        public void SetPos(int xl, int yl)
        {
            leader.ResetPos(xl,yl);
            for (int i = 0; i < muscles.Length; i++)
            {
                MapRoleItem role = muscles[i];
                role.ResetPos(xl, yl);
            }
        }
        private void OnMouseDown()
        {
            Proxies.menu.ShowRoleInfo(info.id);
        }

        public void Stop() {
            leader.Stop();
        }

        public void UpdataPath(List<NodeO> paths)
        {
            List<Pos> posss = new List<Pos>(paths.Count);
            foreach(NodeO node in paths)
            {
                Pos pos = new Pos();
                pos.x = node.x;
                pos.y = node.y;
                posss.Add(pos);
            }
            UpdateLine(posss);
        }

        public void UpdateLine(List<Pos> paths) {
            leader.UpdateLine(paths);
        }
        private void UpdateMoveLp() {
            if (muscles.Length == 0)
            {
                return;
            }
            // When full, the oldest entry (at the end) is dropped before the new one is inserted,
            // so the list never grows past its capacity.
            if (posList.Count == posList.Capacity)//达到容量需要移除一部分需要首位定位数据(1)
            {
                posList.RemoveAt(posList.Count - 1);
            }
            //product覆盖首位数据(1)
            Vector2 currPos = new Vector2();
            currPos.x = leader.x;
            currPos.y = leader.y;
            posList.Insert(0, currPos);
            
            for (int i = 0; i < muscles.Length; i++)
            {
                MapRoleItem role = muscles[i];
                if (posList.Count >= role.delayPointNum)
                {
                    // Index delayPointNum−1 is the leader position from that many updates back,
                    // counting the current one; with delay 3 it is the position from two updates
                    // earlier. A follower waits until the history is that long.
                    Vector2 pos = posList[role.delayPointNum - 1];
                    role.AddPos(pos);
                }
            }
        }
        
        private void StopHandler() {
            Dispatch(ShipViewEvent.STOP);
        }

        public void Destory() {
            // Destroys the leader and every follower.
            leader.Destory();
            for (int i = 0; i < muscles.Length; i++)
            {
                MapRoleItem role = muscles[i];
                role.Destory();
            }
        }
    }//end class 
}
