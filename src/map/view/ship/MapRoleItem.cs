/*
 * Drives one ship on the map as a GameObject whose Update runs through a MonoFrameObject listener
 * and moves it toward a target point each frame. A leader follows server path nodes and converts
 * each one to world coordinates. A muscle takes world positions pushed in through AddPos and waits
 * delayPointNum frames before it starts moving. Each new target picks one of eight direction
 * children to show and places the wave child for that direction. When no next target is left,
 * isMove goes false, and the next Update notices the change and runs Stop, which fires the
 * leader's stop callback.
 */
using System;
using System.Collections.Generic;
using component;
using framework.gui;
using framework.gui.events;
using framwork.cc;
using map.model;
using managers;
using managers.data;
using UnityEngine;
using UnityEngine.UI;

namespace map.view.ship
{
    public class MapRoleItem
    {
        public MapAb ab;
        public readonly GameObject gameObject;
        public readonly Transform transform;
        private readonly MonoFrameObject mono;
        private ShipNameUI nameUI;
        private GameObject face;
        private ShipFaceData faceData;
        private Transform[] shipDirFace;
        private Transform currShipFace;
        private Transform waveFace;
        /// <summary>
        /// Divisor for speed: a speed of 200 becomes 2 world units per second in Update.
        /// </summary>
        private const float spZ = 100;
        public bool isLeader;
        public int speed;
        /// <summary>
        /// Starts at -1 so that the first SetDir call always counts as a change and shows a face.
        /// </summary>
        private int direction = -1;
        private bool currMove = false;
        public List<messages.down.Pos> path;
        public List<Vector2> musclePath;
        private int pathIdx;
        private messages.down.Pos targetNode;
        public Vector3 targetPoint;
        private bool isMove;
        private MovePos movePos = new MovePos();
        private Action stopFunc;
        private Action updateMoveFunc;
        /// <summary>
        /// Number of frames a muscle waits after movement starts; delayFrame counts up to it and
        /// Stop resets the count.
        /// </summary>
        public int delayPointNum = 0;
        public int idx;
        private Vector3 sPos = new Vector3();
        public int lx;
        public int ly;
        /// <summary>
        /// World position at the last updateMoveFunc report; Update reports again once the ship has
        /// moved more than 0.32 units from it.
        /// </summary>
        private Vector2 lastRp;
        private Action downFunc;
        private int delayFrame;

        public MapRoleItem(MapAb mapAb, messages.down.EnterInfo.TeamRes res, string name, Action mouseDown)
        {
            downFunc = mouseDown;
            ab = mapAb;
            gameObject = new GameObject(name);
            transform = gameObject.transform;
            mono = gameObject.AddComponent<MonoFrameObject>();
            // Update is not a Unity message here; it only runs because of this listener.
            mono.AddListener(MonoEvent.UPDATE, Update);
            SetShip(res.id);
        }

        public float x
        {
            get { return transform.position.x; }
        }

        public float y
        {
            get { return transform.position.y; }
        }

        public float faceWidth
        {
            get { return faceData.width; }
        }

        public float faceHeight
        {
            get { return faceData.height; }
        }

        internal Vector2 GetPos()
        {
            return transform.position;
        }

        private void MouseDown()
        {
            downFunc();
        }

        public void SetLeader(messages.down.EnterInfo info, Action updateMove, Action stop, MainCamera mainCamera)
        {
            this.stopFunc = stop;
            updateMoveFunc = updateMove;
            isLeader = true;
            nameUI = new ShipNameUI(info, downFunc, mainCamera);
            nameUI.transform.SetParent(transform);
            // Sits at the face's uiPos, 0.32 lower, with a z just in front of the face's local -1.
            nameUI.transform.localPosition = new Vector3(faceData.uiPos.x, faceData.uiPos.y - 0.32f, -1.01f);
        }

        public void SetMuscle(int i, int delayNum)
        {
            idx = i;
            delayPointNum = delayNum;
            isLeader = false;
            // Capacity only; the list starts empty and fills through AddPos.
            musclePath = new List<Vector2>(delayPointNum);
        }

        public void SetShip(int shipid)
        {
            face = GameObject.Instantiate(ab.LoadShip(shipid));
            face.transform.SetParent(gameObject.transform);
            face.transform.localPosition = new Vector3(0, 0, -1);
            // The ship prefab needs children named "0" to "7", one per direction index from
            // GetDir; each starts hidden and gets a click button and a 2D collider that route to
            // downFunc.
            shipDirFace = new Transform[8];
            for (int i = 0; i < 8; i++)
            {
                var temp = face.transform.Find(i.ToString());
                temp.gameObject.SetActive(false);
                var btn = temp.gameObject.AddComponent<Btn2D>();
                btn.mouseDown = MouseDown;
                temp.gameObject.AddComponent<BoxCollider2D>();
                shipDirFace[i] = temp;
            }

            // The wave child may be absent; StopAct and MoveAct check it for null.
            waveFace = face.transform.Find("wave");
            faceData = ab.GetFaceData(shipid);
        }

        public virtual void SetPos(int xl, int yl)
        {
            var px = MapUtils.GetP(xl);
            var py = MapUtils.GetP(yl);
            lx = xl;
            ly = yl;
            // Unlike ResetPos, Translate offsets the current position instead of assigning it. The
            // tile y is negated so rows grow downward, and z is tied to y.
            transform.Translate(new Vector3(px, -py, -py * 10));
            lastRp = new Vector2(transform.position.x, transform.position.y);
        }

        public virtual void ResetPos(int xl, int yl)
        {
            var px = MapUtils.GetP(xl);
            var py = MapUtils.GetP(yl);
            lx = xl;
            ly = yl;
            // Assigns the absolute position for tile (xl, yl) and resets the report point, so no
            // move callback fires for the jump.
            transform.position = new Vector3(px, -py, -py * 10);
            lastRp = new Vector2(transform.position.x, transform.position.y);
        }

        private void Update()
        {
            if (isMove)
            {
                // Muscles hold still for delayPointNum frames so they trail behind the leader.
                if (!isLeader && delayFrame < delayPointNum)
                {
                    delayFrame++;
                    return;
                }

                var frameSpeed = (float) speed/spZ*Time.deltaTime;
                sPos.x = transform.position.x;
                sPos.y = transform.position.y;

                movePos.MoveTowards(sPos, targetPoint, frameSpeed);
                var end2 = movePos.pos;
                // Keeps depth equal to y*10, matching the -py*10 used by SetPos and ResetPos.
                end2.z = transform.position.y*10;
                transform.position = end2;

                if (updateMoveFunc != null)
                {
                    var a = new Vector2(x, y);
                    if (Vector2.Distance(lastRp, a) > 0.32f)
                    {
                        lastRp = new Vector2(transform.position.x, transform.position.y);
                        updateMoveFunc();
                    }
                }
                
                // Tile coordinates follow the world position so that subclasses see current values
                // in MoveHandler.
                lx = MapUtils.GetL(x);
                ly = MapUtils.GetL(y);
                MoveHandler();
                // On arrival, UpdateMovePoint either takes the next target or sets isMove to
                // false, which the check below turns into Stop.
                if (movePos.isDone)
                {
                    UpdateMovePoint();
                }
            }
            

            // currMove lags isMove by one pass, so MoveAct or Stop runs once per change and not
            // every frame.
            if (currMove != isMove)
            {
                currMove = isMove;
                if (currMove)
                {
                    MoveAct();
                }
                else
                {
                    Stop();
                }
            }
        }

        protected virtual void MoveHandler()
        {
        }

        public void UpdateLine(List<messages.down.Pos> poses)
        {
            // Clearing targetNode keeps the first node of the new path from being rejected as a
            // repeat of the old target.
            targetNode = null;
            pathIdx = 0;
            path = poses;

            UpdateMovePoint();
        }

        public void AddPos(Vector2 pos)
        {
            musclePath.Add(new Vector2(pos.x, pos.y));

            // An idle muscle takes the new position as its target at once; a moving one queues it.
            if (!isMove)
            {
                UpdateMovePoint();
            }
        }

        public void UpdateMovePoint()
        {
            if (isLeader)
            {
                isMove = SetTargetPoint();
            }
            else
            {
                isMove = SetMuscleTargetPoint();
            }
        }

        /// <summary>
        /// Takes the oldest queued world position as the target and faces toward it; an empty queue
        /// returns false and ends movement.
        /// </summary>
        private bool SetMuscleTargetPoint()
        {
            if (musclePath.Count == 0)
            {
                return false;
            }

            var p = musclePath[0];
            musclePath.RemoveAt(0);
            targetPoint = new Vector3(p.x, p.y);
            targetPoint.z = 0;
            var dx = targetPoint.x - x;
            var dy = targetPoint.y - y;
            var r = Mathf.Atan2(-dy, dx);
            SetDir(GetDir(r));
            pathIdx++;
            return true;
        }

        private bool SetTargetPoint()
        {
            if (path.Count == 0 || pathIdx >= path.Count)
            {
                return false;
            }

            var targePos = path[pathIdx];
            // A node with the same coordinates as the current target also ends movement.
            if (targetNode != null && targetNode.x == targePos.x && targetNode.y == targePos.y)
            {
                return false;
            }

            targetNode = targePos;
            targetPoint.x = MapUtils.GetP(targetNode.x);
            // Node y is negated before conversion, the same convention as SetPos.
            targetPoint.y = MapUtils.GetP(-targetNode.y);
            targetPoint.z = 0;
            var dx = targetPoint.x - x;
            var dy = targetPoint.y - y;
            var r = Mathf.Atan2(-dy, dx);
            SetDir(GetDir(r));
            pathIdx++;
            return true;
        }

        public void SetDir(int dir)
        {
            if (direction == dir)
            {
                return;
            }

            direction = dir;
            ShowShipFace();
            // Uses currMove, the state from the last Update, to decide whether the wave shows.
            if (currMove)
            {
                MoveAct();
            }
            else
            {
                StopAct();
            }
        }

        /// <summary>
        /// Maps an Atan2(-dy, dx) angle to a direction 0 to 7 in steps of 45°, going clockwise from
        /// up. Moving right: r = 0, so 90°, and 90/45 gives 2. Moving left: 180° + 90 gives 6.
        /// Moving straight up: -90° + 90 gives 0. An angle such as 350° rounds to 8, which wraps to
        /// 0.
        /// </summary>
        private static int GetDir(float _radians)
        {
            var degrees = _radians*Mathf.Rad2Deg + 90;
            if (degrees < 0)
            {
                degrees = 360 + degrees;
            }

            degrees = Mathf.RoundToInt(degrees/45);

            if (degrees == 8)
            {
                degrees = 0;
            }

            return (int) degrees;
        }

        private void StopAct()
        {
            if (waveFace != null)
            {
                waveFace.gameObject.SetActive(false);
            }
        }
        


        private void MoveAct()
        {
            ShowShipFace();
            if (waveFace != null)
            {
                waveFace.gameObject.SetActive(true);
                // faceData.wave is indexed by direction, so it needs an entry for each of the
                // eight directions.
                var wave = faceData.wave[direction];
                waveFace.localPosition = wave.pos;
                waveFace.localScale = wave.scale;
                waveFace.localRotation = wave.rotation;
            }
        }

        private void ShowShipFace()
        {
            if (currShipFace != null)
            {
                currShipFace.gameObject.SetActive(false);
            }

            currShipFace = shipDirFace[direction];
            currShipFace.gameObject.SetActive(true);
        }

        public void Stop()
        {
            StopAct();
            if (stopFunc != null)
            {
                stopFunc();
            }
            delayFrame = 0;
            // Clearing path means a leader needs UpdateLine again before it can move.
            path = null;
            isMove = false;
        }

        public void StopPath()
        {
            // Only clears the flag; the next Update sees the change and runs the full Stop.
            isMove = false;
        }

        public void Destory()
        {
            GameObject.Destroy(gameObject);
            // The name UI is parented under gameObject, so here it only needs to drop its camera
            // listener.
            if (nameUI != null)
            {
                nameUI.Destory();
            }
        }
    }

    internal class MovePos
    {
        public Vector3 pos;
        public bool isDone;

        /// <summary>
        /// Steps maxDistanceDelta along the direction to target and sets isDone once the remaining
        /// distance is no more than that step. When current equals target, it snaps to target and
        /// is done.
        /// </summary>
        public void MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 a = target - current;
            float magnitude = a.magnitude;
            isDone = false;
            if (magnitude == 0)
            {
                pos = target;
                isDone = true;
            }
            else
            {
                if (magnitude <= maxDistanceDelta)
                {
                    isDone = true;
                }
                else
                {
                    isDone = false;
                }
                pos = current + a/magnitude*maxDistanceDelta;
            }
        }
    }
}
