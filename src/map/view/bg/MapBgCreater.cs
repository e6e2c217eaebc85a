/*
 * Streams the background as a grid of 512-pixel tiles around the camera. Each frame it compares
 * the camera's position and orthographic size with cached values; on a change it works out which
 * tiles the view covers. When that range changes, tiles that are no longer needed go back to a
 * pool and missing ones are taken from the pool or created. A large collider turns clicks on the
 * map into world positions passed to moveFunc. ab and mapCamera must be assigned before Start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using framework.utils;
using map.component;
using UnityEngine.EventSystems;
using map.model;
using UnityEngine.UI;

namespace map.view.bg
{
    public class MapBgCreater : MonoBehaviour
    {
        /// <summary>
        /// Active tiles keyed by resname, e.g. "03x07".
        /// </summary>
        Dictionary<String, MapItem> mapItemList;//需清理item

        TileRange mapRect;

        public MapAb ab;
        public MapCamera mapCamera;
        Camera cameraMain;

        float cameraOSize;
        float cameraPx;
        float cameraPy;

        public System.Action<Vector2> moveFunc;
        void Awake()
        {
            mapItemList = new Dictionary<String, MapItem>();
            mapRect = new TileRange(0, 0, 0, 0);

            BoxCollider2D collider = gameObject.AddComponent<BoxCollider2D>();
            // Offset and size cover local x 0..1000 and y −1000..0, the downward-growing map area,
            // so clicks anywhere on it reach OnMouseDown.
            collider.offset = new Vector2(500, -500);
            collider.size = new Vector2(1000, 1000);
        }

        void Start() {
            cameraMain = mapCamera.cameraItem;
        }
        void Update()
        {
            if (cameraMain.transform.position.x != cameraPx || cameraMain.transform.position.y != cameraPy
                || cameraMain.orthographicSize != cameraOSize)
            {
                cameraPx = cameraMain.transform.position.x;
                cameraPy = cameraMain.transform.position.y;
                cameraOSize = cameraMain.orthographicSize;
                UpdateMap();
            }
        }

        void UpdateMap()
        {
            // Assumes 100 pixels per world unit: orthographicSize × 200 is the view height in
            // pixels.
            float camerOSize0 = cameraOSize * 200;
            float camerW = camerOSize0 * cameraMain.aspect;

            // Tile index = floor(pixel / 512), with y negated. Example: camera at (10.24, −5.12),
            // size 5, aspect 2 gives a 2000×1000-pixel view, so x covers tiles 0..3 and y covers
            // tiles 0..1.
            int minX = (int)Mathf.Floor(((cameraPx * 100) - camerW / 2) / 512);//计算最小x
            int minY = (int)Mathf.Floor((-(cameraPy * 100) - camerOSize0 / 2) / 512);//计算最小y

            // These bounds are exclusive, which is why Ceil is used and the loops stop before
            // them.
            int maxX = (int)Mathf.Ceil(((cameraPx * 100) + camerW / 2) / 512);//计算最大x+1
            int maxY = (int)Mathf.Ceil(((-cameraPy * 100) + camerOSize0 / 2) / 512);//计算最大y+1

            TileRange newMapRect = new TileRange(minX,minY,maxX,maxY);
            if (!mapRect.isSame(newMapRect))
            {
                mapRect = newMapRect;
                Dictionary<String, ItemData> newItemList = new Dictionary<string, ItemData>();
                for (int i = minX; i < maxX; i++)
                {
                    for (int j = minY; j < maxY; j++)
                    {
                        // Keeps only indices within the 300×240 tile grid, so positions off the
                        // map produce no tiles.
                        if(i>=0&&j>=0&&i<300&&j<240)
                        {
                            ItemData data = new ItemData(i, j);
                            newItemList[data.resname] = data;
                        }
                    }
                }
                createItem(newItemList);
            }
        }

        void createItem(Dictionary<String, ItemData> newItemList)
        {
            //回收需要清理的
            List<MapItem> ll = new List<MapItem>();
            // Removals are gathered first because a Dictionary cannot be changed while it is being
            // enumerated.
            foreach (KeyValuePair<string, MapItem> item in mapItemList)
            {
                if (!newItemList.ContainsKey(item.Key))
                {
                    ll.Add(item.Value);
                }
            }
            foreach (MapItem item in ll)
            {
                mapItemList.Remove(item.resname);
                returnItem(item);
            }

            // Tiles already present are left alone; only new names get an item.
            foreach (KeyValuePair<string, ItemData> item in newItemList)
            {
                if (!mapItemList.ContainsKey(item.Key))
                {
                    MapItem mi = getItem(item.Value);
                    mapItemList[item.Key] = mi;
                }
            }
        }

        List<MapItem> pool = new List<MapItem>();

        MapItem getItem(ItemData data){
            MapItem item;
            if (pool.Count > 0)
            {
                // Reuse takes the oldest pooled item and keeps its GameObject, parent and ab.
                item = pool[0];
                pool.RemoveAt(0);
            }else
            {
                GameObject go = new GameObject();
                go.transform.parent = gameObject.transform;
                
                item = go.AddComponent<MapItem>();
                // A new item has not run Start yet, so its RefreshSp call below returns early and
                // Start performs the first load.
                item.ab = this.ab;
            }
            item.resname = data.resname;
            // One tile spans 512/100 = 5.12 world units; MapItem flips y when it applies this
            // position.
            item.pos = new Vector2(data.x*512/100f,data.y*512/100f);
            item.RefreshSp();

            return item;
        }

        void returnItem(MapItem item){
            pool.Add(item);
            // Only the sprite is destroyed; the GameObject stays under this object for reuse.
            item.RemoveSp();
        }

        public void OnMouseDown()
        {
            // Clicks that land on UI are ignored so they do not also move the ship.
            if (!TouchUtils.IsPointerOverUIObject())
            {
                //得到触摸位置
                Vector2 inputPos;
                if (Input.touchCount > 0)
                {
                    inputPos = Input.GetTouch(0).position;
                }
                else
                {
                    inputPos = Input.mousePosition;
                }
                //转换到世界坐标
                Vector2 pPos = mapCamera.cameraItem.ScreenToWorldPoint(inputPos);
                moveFunc(pPos);
            } //end if
        } //end fun
    }

    class TileRange
    {
        private int minX;
        private int minY;
        private int maxX;
        private int maxY;

        internal TileRange(int minX, int minY, int maxX, int maxY)
        {
            this.minX = minX;
            this.minY = minY;
            this.maxX = maxX;
            this.maxY = maxY;
        }

        internal bool isSame(TileRange r)
        {
            return minX == r.minX && minY == r.minY && maxX == r.maxX && maxY == r.maxY;
        }
    }
    class ItemData
    {
        internal int x;
        internal int y;
        internal String resname;

        internal ItemData(int x, int y)
        {
            this.x = x;
            this.y = y;
            this.resname = x.ToString("00") + "x" + y.ToString("00");
        }


    }
}
