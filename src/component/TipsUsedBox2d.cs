/*
 * Drives tooltips for a collider. Tips are requested on a press, or when the pointer enters while
 * a key or button is held. They close on exit or in any frame with nothing held. Showing is
 * deferred through Core.CallLater, but closing is immediate.
 */
using System;
using framework;
using framework.utils;
using UnityEngine;

namespace component
{
    public class TipsUsedBox2d : MonoBehaviour
    {
        public Action ShowTips;
        public Action CloseTips;
        public Action PointerDown;

        void OnMouseEnter()
        {
            if (Input.anyKey)
            {
                Core.CallLater(ShowTips);
            }
        }

        void OnMouseExit()
        {
            if (CloseTips != null)
            {
                CloseTips();
            }
        }

        void OnMouseDown()
        {
            // A press over a UI element is ignored entirely, including PointerDown.
            if (TouchUtils.IsPointerOverUIObject()) return;
            Core.CallLater(ShowTips);
            if (PointerDown != null)
            {
                PointerDown();
            }
        }

        /// <summary>
        /// Because this runs every frame, a tip stays open only while input is held.
        /// </summary>
        void Update()
        {
            if (!Input.anyKey)
            {
                if (CloseTips != null)
                {
                    CloseTips();
                }
            }
        }

    }
}
