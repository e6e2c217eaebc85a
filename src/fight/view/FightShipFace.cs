/*
 * Builds and animates a ship sprite for the battle view. The constructor creates a root object
 * scaled by the ship's grade and adds a sized "suffer" rect from the fight data. It then clones
 * the direction frame from the loaded asset as a clickable face, and clones an optional wave that
 * starts hidden. The Act methods run short bobbing tweens, and the death sequence chains DieAct,
 * Die1, Die2 and Die3 through completion callbacks. Every tween goes into aniList so that Reset
 * can kill them and restore the ship for reuse.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using map.model;
using managers;
using protobufdata;
using utils;
using component;
using messages.down;

namespace fight.view
{
    public class FightShipFace
    {
        string label_fire = "DZ";
        string label_snake = "shou_ji";
        string label_die = "chen_mo";
        internal Transform transform;
        internal Transform waveFace;
        GameObject gameObject;
        internal Animator animator;
        internal FightData fightData;
        internal ShipFaceData faceData;
        public float sufferY;
        /// <summary>
        /// Used both as the child name looked up in the ship asset and as the index into the face
        /// data's wave table.
        /// </summary>
        const int direction = 6;
        BoxCollider2D box2d;
        public Transform face;
        public Action<Bounds> mouseAct;
        internal Param.Ship data;
        SpriteRenderer sprite;
        public GameObject suffer;
        float scale;
        Quaternion rotation;
        /// <summary>
        /// Holds every tween started here; Reset kills them and clears the list.
        /// </summary>
        List<Tweener> aniList = new List<Tweener>();
        public FightShipFace(MapAb ab, Param.Ship shipData)
        {
            data = shipData;
            faceData = ab.GetFaceData(data.id);
            fightData = faceData.fight;
            gameObject = new GameObject("ship");
            transform = gameObject.transform;
            transform.localPosition = new Vector3(0, 0, 0);
            rotation = transform.rotation;
            var obj = ab.LoadShip(data.id);
            var asset = obj.transform;
            // The grade-based scale is kept so Reset can apply it again.
            scale = managers.data.ShipData.GetShipRoadScale(shipData.grade);
            transform.localScale = new Vector3(scale, scale, 1);
            suffer = new GameObject("suffer");
            var rect = suffer.AddComponent<RectTransform>();
            suffer.transform.SetParent(transform);
            rect.localPosition = new Vector2(fightData.sufferPos_Size.x, fightData.sufferPos_Size.y);
            rect.sizeDelta = new Vector2(fightData.sufferPos_Size.w, fightData.sufferPos_Size.h);
            // World y of the rect's lower edge: its position minus the part of its height below
            // the pivot, so y 1 with height 2 and pivot 0.5 gives 0.
            sufferY = rect.position.y - rect.sizeDelta.y * rect.pivot.y;

            var bottleFace = asset.Find(direction.ToString());
            face = UnityEngine.Object.Instantiate(bottleFace, transform);
            face.name = "face";
            sprite = face.GetComponent<SpriteRenderer>();
            // Clicks on the face reach MouseDown, which passes the collider bounds to mouseAct, so
            // mouseAct must be assigned before the ship is clicked.
            var btn = face.gameObject.AddComponent<Btn2D>();
            btn.mouseDown = MouseDown;
            box2d = face.gameObject.AddComponent<BoxCollider2D>();

            face.localPosition = new Vector3(bottleFace.localPosition.x, bottleFace.localPosition.y, 0);
            face.localScale = new Vector3(1, 1, 1);
            var wave = asset.Find("wave");
            // The wave child is optional; when present it is placed from the direction's wave data
            // and starts hidden.
            if (wave != null)
            {
                var waveData = faceData.wave[direction];
                waveFace = UnityEngine.Object.Instantiate(wave, transform);
                waveFace.name = "wave";
                waveFace.localPosition = waveData.pos;
                waveFace.localScale = waveData.scale;
                waveFace.localRotation = waveData.rotation;
                waveFace.gameObject.SetActive(false);
            }
        }
        void MouseDown()
        {
            mouseAct(box2d.bounds);
        }
        public void FireAct()
        {
            // Each Act first snaps the ship down and then tweens it back up to y 0, which gives a
            // short recoil.
            var localPos = transform.localPosition;
            localPos.y = -0.04f;
            transform.localPosition = localPos;
            var tweener = transform.DOLocalMoveY(0, 1.6f / 6f);
            aniList.Add(tweener);
        }
        public void HitAct()
        {
            var localPos = transform.localPosition;
            localPos.y = -0.03f;
            transform.localPosition = localPos;
            var tweener = transform.DOLocalMoveY(0, 1 / 6f);
            aniList.Add(tweener);
        }
        public void DieAct()
        {
            var localPos = transform.localPosition;
            localPos.y = -0.04f;
            transform.localPosition = localPos;
            // Death starts with a tilt and two parallel tweens, and only the move tween's
            // completion goes on to Die1.
            transform.rotation = Quaternion.Euler(0, 0, 2);
            var tweener = transform.DOLocalMoveY(-0.03f, 0.1f);
            aniList.Add(tweener);
            tweener.OnComplete(Die1);
            tweener = transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 1.5f), 0.1f);
            aniList.Add(tweener);
        }
        void Die1()
        {
            var tweener = transform.DOLocalMoveY(0, 0.23333333f);
            aniList.Add(tweener);
            tweener = transform.DOLocalRotate(new Vector3(0, 0, 1.8f), 0.23333333f);
            tweener.OnComplete(Die2);
            aniList.Add(tweener);
        }
        void Die2()
        {
            var localPos = transform.localPosition;
            localPos.x = 0.04f;
            localPos.y = -0.012f;
            var tweener = transform.DOLocalMove(localPos, 0.13333334f);
            aniList.Add(tweener);
            tweener = transform.DOLocalRotate(new Vector3(0, 0, 2.244f), 0.13333334f);
            aniList.Add(tweener);
            tweener.OnComplete(Die3);
        }
        public void Die3()
        {
            var localPos = transform.localPosition;
            localPos.x = 0.36f;
            localPos.y = -0.14f;
            var tweener = transform.DOLocalMove(localPos, 0.53333336f);
            aniList.Add(tweener);
            tweener = transform.DOLocalRotate(new Vector3(0, 0, 4.07f), 0.53333336f);
            aniList.Add(tweener);
            // The last step drifts the ship down and to the right, tilts it further and fades the
            // sprite to transparent over the same duration, and it also hides the wave.
            var color = Color.clear;
            tweener = sprite.DOColor(color, 0.53333336f);
            aniList.Add(tweener);
            if (waveFace)
            {
                waveFace.gameObject.SetActive(false);
            }
        }
        public void Reset()
        {
            sprite.color = Color.white;
            mouseAct = null;
            transform.localPosition = Vector3.zero;
            transform.localScale = new Vector3(scale, scale, .1f);
            transform.rotation = rotation;
            gameObject.SetActive(false);
            // Kill(false) stops the tweens without completing them, so a pending death chain does
            // not go on to its next step.
            for (int i = 0; i < aniList.Count; i++)
            {
                var item = aniList[i];
                item.Kill(false);
            }
            aniList.Clear();
        }
    }
}
