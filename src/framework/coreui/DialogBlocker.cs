/*
 * Catches clicks on a blocking layer and, per mode, decides whether to pass the click to the
 * object underneath and advance through Next. Mode 2 only calls Next, and mode 1 always forwards
 * the click and then calls Next. Any other mode does both only when the click falls inside body
 * and ignores clicks elsewhere.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using framework.gui.canvas;

namespace framework.coreui
{
    public class DialogBlocker : MonoBehaviour, IPointerClickHandler
    {
        public bool isTouchRect;
        public bool useAllow;
        public bool useNoAllow;
        public RectTransform body;
        public Action Next;
        public int mode;

        /// <summary>
        /// Places body at anchored position (v1, v2) with size (v3, v4). This is the area that
        /// accepts clicks in the default mode.
        /// </summary>
        internal void SetRect(float v1, float v2, float v3, float v4)
        {
            this.body.anchoredPosition = new Vector2(v1, v2);
            this.body.sizeDelta = new Vector2(v3, v4);

        }

        /// <summary>
        /// Reused across clicks to avoid allocating a new list, and cleared after each use.
        /// </summary>
        private readonly List<RaycastResult> m_RaycastResultCache = new List<RaycastResult>();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (mode == 2)
            {
                // Next is called without a null check, so it must be assigned before any click
                // reaches it.
                Next();
            }else if (mode == 1)
            {
                OverTouch(eventData);
                Next();
            }
            else
            {
                // Converts body's world position and rect into 1080p-scaled bounds so they can be
                // compared with the pointer's screen position.
                Rect bounds = MyCanvas.Get1080PSacleSize(body.position, body.rect);
                isTouchRect = bounds.Contains(eventData.position);
                if (isTouchRect)
                {
                    OverTouch(eventData);
                    Next();
                }
            }
        }

        /// <summary>
        /// Raycasts again at the click point and sends the click to the first hit other than this
        /// blocker, as if the blocker were absent.
        /// </summary>
        void OverTouch(PointerEventData eventData)
        {
            //取消 事件次序
            EventSystem.current.RaycastAll(eventData, m_RaycastResultCache);
            // RaycastAll sorts hits front to back, so the first accepted entry is the topmost one.
            var result = FindNextRaycast(m_RaycastResultCache);
            eventData.pointerCurrentRaycast = result;
            // clear the cache
            m_RaycastResultCache.Clear();

            ExecuteEvents.Execute(result.gameObject, eventData, ExecuteEvents.pointerClickHandler);
        }

        private RaycastResult FindNextRaycast(List<RaycastResult> candidates)
        {
            for (var i = 0; i < candidates.Count; ++i)
            {
                var candidateGraphic = candidates[i];
                // Only this exact GameObject is skipped, so the blocker's children can still
                // receive the click.
                if (candidateGraphic.gameObject == null || candidateGraphic.gameObject == gameObject)
                    continue;

                Debug.Log(candidateGraphic.gameObject.name + ":" + gameObject.name);
                return candidateGraphic;
            }
            // With no other hit, it returns a default RaycastResult that has no gameObject.
            return new RaycastResult();
        }
    }
}
