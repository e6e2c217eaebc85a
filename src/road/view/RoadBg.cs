/*
 * Tiles one background sprite across the camera's width. Init must run before Start, which reads
 * the camera and sprite it sets. Start measures the view and sprite widths and creates enough
 * copies. Update repositions every tile along x whenever the camera has moved.
 */
using road.component;
using UnityEngine;
using map.model;
using System.Collections.Generic;

namespace road.view
{
    public class RoadBg : MonoBehaviour
    {
        public MapAb ab;
        public RoadCamera mapCamera;
        Camera cameraMain;
        float cameraOSize;
        float cameraPx;

        public List<Transform> bgList;
        float bgW;
        float H;
        float W;

        Transform bg;

        public void Init(MapAb mapAb, RoadCamera camera,Transform bg)
        {
            ab = mapAb;
            mapCamera = camera;
            cameraMain = mapCamera.cameraItem;
            this.bg = bg;
            this.bg.SetParent(transform);
        }

        void Start()
        {
            cameraOSize = cameraMain.orthographicSize;
            H = cameraOSize * 2;
            W = H * cameraMain.aspect;
            bgW = bg.gameObject.GetComponent<SpriteRenderer>().bounds.size.x;

            // Tile count is ceil(W / bgW) + 1; for a view 19 wide and tiles 8 wide that is 3 + 1 =
            // 4, the extra tile covering partial tiles at both edges.
            bgList = new List<Transform>(Mathf.CeilToInt(W / bgW) + 1);
            bgList.Add(bg);
            // Capacity equals the count requested above, so the template plus its copies fill it
            // exactly.
            for (int i = 1; i < bgList.Capacity; i++)
            {
                bgList.Add(Object.Instantiate(bg, transform));
            }
        }


        void Update()
        {
            if(mapCamera ==null)
            {
                return;
            }
            // Compares x with the x used for the last reposition, and size with the size measured
            // in Start; W itself is not recomputed here.
            if (cameraMain.transform.position.x != cameraPx || cameraMain.orthographicSize != cameraOSize)
            {
                cameraPx = cameraMain.transform.position.x;
                UpdateMap();
            }
        }


        void UpdateMap()
        {
            // The first tile covers the view's left edge, half a view width left of the camera,
            // snapped to whole tile widths; for example camera x 20, W 19, tile 8 gives index 1 at x 8.
            int id = Mathf.CeilToInt((cameraPx - W / 2 - bgW / 2) / bgW);
            for (int i = 0; i < bgList.Count; i++)
            {
                Transform bg = bgList[i];
                float px = id * bgW;
                // Tiles are laid out side by side with no gaps; assigning a Vector2 also sets y
                // and z to 0.
                if (bg.position.x != px)
                {
                    bg.position = new Vector2(px, 0);
                }
                id++;
            }
        }
    }
}
