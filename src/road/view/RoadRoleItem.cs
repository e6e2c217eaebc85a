/*
 * Represents one ship on the road. The constructor builds its object from the ship asset: the
 * facing picked by travel direction, an optional wave effect, a name label and a buff display. It
 * hooks a per-frame Update through a MonoFrameObject. Update moves the ship along x by speed and
 * direction. For the player's ship, the one given an arrive callback, it reports every step and
 * reports arrival at either end. UpdateInfo stops the ship for fight and spectate types and moves
 * it otherwise.
 */
using framework.gui;
using component;
using managers;
using map.model;
using map.view.ship;
using messages.down;
using System;
using UnityEngine;

namespace road.view
{
    public class RoadRoleItem
    {
        public MapAb ab;
        public readonly GameObject gameObject;
        public readonly Transform transform;
        readonly MonoFrameObject mono;
        ShipNameUI nameUI;
        ShipBuffer buffer;
        ShipFaceData faceData;

        Transform waveFace;
        public EnterInfo info;
        int totalLen;
        bool isMove;
        bool isPlayer;
        Action arriveFunc;
        Action moveFunc;

        int direction = -1;
        public RoadRoleItem(Transform parent, MapAb mapAb, EnterInfo info, int len, Action moveFunc = null, Action arriveFunc = null)
        {
            // With no parent the constructor returns early and every field, readonly ones
            // included, stays unset.
            if(parent == null)
            {
                return;
            }
            this.arriveFunc = arriveFunc;
            this.moveFunc = moveFunc;
            // The player's ship is recognised by a non-null arriveFunc; Update then also calls
            // moveFunc, so both must be passed.
            isPlayer = arriveFunc != null;
            totalLen = len;
            ab = mapAb;
            gameObject = new GameObject("role_" + info.id);
            transform = gameObject.transform;
            transform.SetParent(parent, true);

            //init 
            mono = gameObject.AddComponent<MonoFrameObject>();
            mono.AddListener(framework.gui.events.MonoEvent.UPDATE, Update, false);


            this.info = info;

            // The first team resource id selects both the ship asset and its face data.
            int id = info.teamres[0].id;

            // dir 1 uses facing child "2", anything else "6"; the same number indexes the wave
            // settings.
            direction = info.dir == 1 ? 2: 6;
            float x = info.x * 1f / 100f;
            float y;
            float z;
            // Bosses sit at fixed y 0.5 and z -49; others take y from info.y in hundredths,
            // negated, with depth following the row.
            if (managers.constant.SeakingType.IsBoss(info.isSeaking))
            {
                y = 0.5f;
                z = -49;
            }
            else
            {
                y = -info.y / 100f;
                z = -info.y;
            }

            //build ship singel
            GameObject aic = ab.LoadShip(id);

            GameObject shipItem = new GameObject("ship");
            shipItem.transform.SetParent(gameObject.transform);
            shipItem.transform.localPosition = new Vector3(0, 0, -1);

            Transform face = GameObject.Instantiate(aic.transform.Find(direction.ToString()), shipItem.transform) as Transform;
            face.name = "face";
            var btn2d = face.gameObject.AddComponent<Btn2D>();
            btn2d.mouseDown = OnMouseDown;
            face.gameObject.AddComponent<BoxCollider2D>();

            Transform waveV = aic.transform.Find("wave");
            if (waveV!=null)
            {
                waveFace = GameObject.Instantiate(waveV, shipItem.transform) as Transform;
                waveFace.name = "wave";
            }

            transform.localPosition = new Vector3(x, y, z);

            // Set to moving here; UpdateInfo at the end may stop it again.
            isMove = true;

            //设置 wave
            var faceData = ab.GetFaceData(id);
            if (waveFace != null)
            {
                WaveData data = faceData.wave[direction];
                waveFace.localPosition = data.pos;
                waveFace.localScale = data.scale;
                waveFace.localRotation = data.rotation;
            }

            //add name
            nameUI = new ShipNameUI(info, OnMouseDown, null);
            nameUI.transform.SetParent(transform);
            nameUI.transform.localPosition = new Vector3(faceData.uiPos.x, faceData.uiPos.y, -1.01f);

            buffer = new ShipBuffer();
            buffer.transform.SetParent(transform);
            buffer.transform.position = nameUI.transform.position;

            UIInteractiveObject interactive = gameObject.AddComponent<UIInteractiveObject>();
            interactive.onPointerDown = OnMouseDown;

            // Bosses are drawn at 2.5 times scale, other ships at 1.5.
            float scale = managers.constant.SeakingType.IsBoss(info.isSeaking)? 2.5f :1.5f;
            shipItem.transform.localScale = new Vector3(scale, scale, 1);
            Debug.Log(info.name + "进入视野");
            UpdateInfo(info);
        }


        public float x
        {
            get { return transform.position.x; }
        }

        public float y
        {
            get { return transform.position.y; }
        }

        /// <summary>
        /// Takes x in hundredths and stores it back in info, as the constructor does.
        /// </summary>
        public void SetX(int x)
        {
            info.x = x;
            Vector3 pos = transform.localPosition;
            pos.x = info.x / 100f;
            transform.localPosition = pos;
        }

        void OnMouseDown()
        {
            Proxies.menu.ShowRoleInfo(info.id);
        }

        public void UpdateInfo(EnterInfo updateInfo)
        {
            info = updateInfo;
            // Types 3 and 11 stop the ship; every other type starts it moving.
            switch (info.type)
            {
                //战斗状态
                case 3:
                    Debug.Log(info.name + "战斗");
                    Stop();
                    break;
                //战斗观看状态
                case 11:
                    Debug.Log(info.name + "观战");
                    Stop();
                    break;
                default:
                    Debug.Log(info.name + "移动");
                    Move();
                    break;
            }
            buffer.ShowBuffer(info.type, info.sos);
        }

        private void Update()
        {
            if(isMove)
            {
                Vector3 pos = transform.position;
                // Units per second are speed / 100 times direction; speed 200, dir -1 and a 0.02 s
                // frame move -0.04.
                float plan = info.speed * 1f / 100f * Time.deltaTime * info.dir;
                float target = pos.x + plan;
                pos.x = target;
                transform.position = pos;
                if(isPlayer)
                {
                    moveFunc();
                }

                // totalLen is in hundredths like info.x; the ship stops after passing it moving
                // right or below 0 moving left, and the overshoot is not clamped.
                if (  (info.dir==1 && (target * 100 > totalLen)) || (info.dir ==-1 && target < 0))
                {
                    if(isPlayer)
                    {
                        arriveFunc();
                    }
                    Stop();
                }
            }
        }


        public void Move()
        {
            isMove = true;
            if (waveFace != null)
            {
                waveFace.gameObject.SetActive(true);
            }
        }
        public void Stop()
        {
            isMove = false;
            if (waveFace != null)
            {
                waveFace.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Clears the callbacks before destroying the object.
        /// </summary>
        public void Destory()
        {
            Debug.Log(info.name + "Destory");
            arriveFunc = null;
            moveFunc = null;
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
