/*
 * Shows one background tile as a sprite loaded by name from the map bundle. RefreshSp does nothing
 * before Start, and Start then does the first load, so a tile set up before its first frame still
 * appears. Each refresh builds a sprite with a top-left pivot, so the tile hangs right and down
 * from its position, and flips pos.y onto the downward map axis.
 */
using System;
using UnityEngine;
using System.IO;
using map.model;
using service;
using framework.utils;
using managers;

namespace map.view.bg
{
    public class MapItem : MonoBehaviour
    {
        SpriteRenderer sprite;
        public String resname;
        internal Vector2 pos;
        Texture2D texture2d;
        public MapAb ab;
        bool isStart;

        void Awake()
        {
            sprite = gameObject.AddComponent<SpriteRenderer>();
        }
        void Start()
        {
            isStart = true;
            RefreshSp();
        }
        internal void RefreshSp()
        {
            if (!isStart) return;
            texture2d = ab.LoadMapBg(resname);
            // A missing texture leaves the previous sprite, name and position unchanged.
            if(texture2d == null) {
                return;
            }
            Rect rect = new Rect(0f, 0f, texture2d.width, texture2d.height);
            Sprite sp = Sprite.Create(texture2d, rect, new Vector2(0, 1));
            sprite.sprite = sp;

            // pos is negated in place; the creater sets a fresh pos before every refresh, so each
            // value is flipped once.
            pos.y = -pos.y;
            gameObject.name = resname;
            gameObject.transform.position = pos;
        }
        internal void RemoveSp()
        {
            Destroy(sprite.sprite);
        }
    }
}
