/*
 * Runs grid pathfinding for the map. SetPath turns the flat walkability bytes into a node grid and
 * builds a PathfindMaster on it. FindPath starts one search at a time, and the finder advances it
 * on each framework UPDATE tick relayed through Update. When the finder reports completion,
 * ResultPath shortens long paths, re-dispatches the PathEvent to this object's listeners and
 * allows the next search.
 */
using System;
using com.jallevia.events;
using pathfinding;
using UnityEngine;
using framework.utils;
using map.model;
using framework.gui.events;
using framework.mvc;
using messages;
using framework.service;
using managers.events;
using managers.vo;

namespace map.model
{
    public class MapPathFinder:EventDispatcher
    {
        PathfindMaster finder;
        public int W;
        public int H;
        public MapPathFinder()
        {
           
            // The finder needs per-frame ticks; until SetPath creates it, Update does nothing.
            framework.Core.mono.AddListener(MonoEvent.UPDATE, this.Update);
        }

        /// <summary>
        /// 设置寻路数据
        /// </summary>
        public void SetPath(byte[] path, int W, int H)
        {
            this.W = W;
            this.H = H;

            NodeO[,] grids = new NodeO[W,H];
            NodeO node;
            int state;
            for (int i = 0;i < W;i++ )
            {
                for (int j = 0;j<H;j++)
                {
                    // Column-major layout: cell (i, j) is at i*H + j. With W=3 and H=4, cell (2,1)
                    // is byte 9. The array must hold at least W*H bytes, and any byte above 0 is
                    // walkable.
                    state = path[i*H+j];//(sx, sy)=data[sx*sH+sy]
                    node = new NodeO();
                    node.x = i;
                    node.y = j;
                    node.isWalkable = state>0;

                    grids[i, j] = node;

                }
            }
            // Each call builds a fresh finder and grid and subscribes ResultPath to it.
            finder = new PathfindMaster();
            finder.SetGrid(grids);
            finder.AddEventListener("寻路完成", ResultPath);
            
        }

        /// <summary>
        /// 开始寻路
        /// </summary>
        public void FindPath(int sx, int sy, int tx, int ty)
        {
            // A request made while a search is running is dropped, not queued.
            if (isFinding) return;
            // y is negated before lookup to match the map's downward-negative vertical axis.
            NodeO startNode = finder.GetNode(sx,-sy);
            NodeO endNode = finder.GetNode(tx, -ty);
            finder.Pathfind(startNode, endNode, true );
            isFinding = true;
        }

        bool isFinding;
        private void ResultPath(com.jallevia.events.Event e)
        {
            PathEvent pe = e as PathEvent;
            if(pe.rPath != null)
            {
                // Paths of more than three nodes are simplified; shorter ones are passed on
                // unchanged.
                if(pe.rPath.Count > 3)
                {
                    //simplePath
                    pe.path = finder.GetSimple(pe.rPath);
                }
                else
                {
                    pe.path = pe.rPath;
                }

                DispatchEvent(pe);
            }
            else
            {
                Debug.Log("木有路哟");
            }
            // Reset on both outcomes, so a failed search does not block later requests.
            isFinding = false;
        }

        public void Update() {
            if (finder != null) {
                finder.Update();
            }
        }

    } //end class

    public class ShipViewEvent
    {
        /// <summary>
        /// Event type dispatched by MapRoleGroup when its leader stops.
        /// </summary>
        public static String STOP = "stop";
    }
}
