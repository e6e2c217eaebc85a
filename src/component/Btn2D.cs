/*
 * Forwards Unity mouse down and up on this object's collider to optional callbacks. A press over a
 * UI element is ignored, but a release always fires.
 */
using System;
using framework.utils;
using UnityEngine;

namespace component
{
    public class Btn2D : MonoEventDispatcher
    {
        public Action mouseDown;
        public Action mouseUp;

        void OnMouseDown()
        {
            if (TouchUtils.IsPointerOverUIObject()) return;
            if (mouseDown != null)
            {
                mouseDown();
            }
        }

        void OnMouseUp()
        {
            if (mouseUp != null)
            {
                mouseUp();
            }
        }
    }
}
