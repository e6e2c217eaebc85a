/*
 * An Image whose raycast hits count only while the mouse is over this object's collider.
 */
using UnityEngine;
using UnityEngine.UI;

namespace component
{
    public class ImageCollider : Image
    {
        private bool isIn = false;
        public override bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            // Ignores the screen point and camera, so hit testing rests only on isIn.
            return isIn;
        }

        void OnMouseOver()
        {
            isIn = true;
        }

        void OnMouseExit()
        {
            isIn = false;
        }
    }
}
