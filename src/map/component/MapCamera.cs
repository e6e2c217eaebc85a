/*
 * Eases an orthographic map camera toward a followed GameObject each frame, or snaps it to a given
 * point, and in both cases clamps the view inside the scene rectangle set by SetData. The map runs
 * right along +x and down along −y, so vertical clamping works on the negated y.
 */
using messages.down;
using DG.Tweening;
using framework.utils;
using UnityEngine;
using UnityEngine.Events;
using managers;
using map.model;

namespace map.component
{
    public class MapCamera : MonoEventDispatcher
    {
		/// <summary>
		/// Smoothing time in seconds passed to SmoothDamp.
		/// </summary>
		private const float spd = 0.2f;

        private GameObject _target;

        public GameObject target
        {
            get { return _target; }
            set { _target = value; }
        }

        public Camera cameraItem;


        void Awake()
        {
            cameraItem = transform.GetComponent<Camera>();

        } //end func Awake

        private const float Z = -100000.0f;
        /// <summary>
        /// SmoothDamp's running velocity, kept across frames so the easing stays continuous.
        /// </summary>
        private Vector3 velocity = Vector3.zero;
        private float sceneH;
        private float sceneW;

        void Update()
        {
            if( _target ) {
                //摄像机跟随
                if(_target.transform.position.x != cameraItem.transform.position.x ||
                   _target.transform.position.y != cameraItem.transform.position.y )
                {
                    // The camera always sits at a fixed, far-back z; only x and y follow the
                    // target.
                    Vector3 target = new Vector3(_target.transform.position.x, _target.transform.position.y, Z);

                    ProcessBound(ref target);
                    
                    var targetPos = Vector3.SmoothDamp(cameraItem.transform.position, target, ref velocity , spd);
                    cameraItem.transform.position = targetPos;
                }
            }
        }
        public void LookPos(float px, float py) {
            Vector3 target = new Vector3(px, py, Z);
            ProcessBound(ref target);
            // Writes the position of the transform that holds cameraItem, so the camera jumps with
            // no easing.
            transform.position = target;
        }

        /// <summary>
        /// orthographicSize is half the view height, so doubling it gives the full height, and
        /// width is height × aspect. Example: size 5 and aspect 1.6 give a 16×10 view, so x is held
        /// in [8, sceneW−8] and the negated y in [5, sceneH−5].
        /// </summary>
        private void ProcessBound(ref Vector3 targetPos) {
            float cameraOSize = cameraItem.orthographicSize * 2;
            float cameraW = cameraOSize * cameraItem.aspect;

            float maxHalfW = cameraW / 2;
            float maxHalfH = cameraOSize / 2;

            float maxX = sceneW - maxHalfW;
            float maxY = sceneH - maxHalfH;

            if (targetPos.x < maxHalfW) {
                targetPos.x = maxHalfW;
            } else if (targetPos.x > maxX) {
                targetPos.x = maxX;
            }

            //等价于向量反转
            targetPos.y = -targetPos.y;
            if (targetPos.y < maxHalfH) {
                targetPos.y = maxHalfH;
            }
            else if (targetPos.y > maxY) {
                targetPos.y = maxY;
            }
            targetPos.y = -targetPos.y;
        }

        /// <summary>
        /// Takes the scene size in grid cells and stores it in world units at 0.32 per cell, so 100
        /// cells become 32.
        /// </summary>
        internal void SetData(int w, int h) {
            this.sceneW = MapUtils.GetP(w);
            this.sceneH = MapUtils.GetP(h);
        }
    } //end mapCamera
} //end namespace
