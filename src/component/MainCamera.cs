/*
 * Wraps the sibling orthographic Camera for zooming. The size starts at the normal value, and
 * ChangeOrthographicSize keeps it between orthographicSizeMin and orthographicSizeNormal. It
 * dispatches CHANGED only when the size actually changes. GetSacle reports the current zoom as a
 * fraction of normal.
 */
using UnityEngine;
using framework.utils;
using com.jallevia.events;

namespace component
{
    public class MainCamera : MonoEventDispatcher
    {
        //镜头最小缩放
        public const float orthographicSizeMin = 3.4f;
        //镜头正常缩放
        public const float orthographicSizeNormal = 5.4f;

        public Camera cameraItem;

        void Awake()
        {
            cameraItem = transform.GetComponent<Camera>();
            cameraItem.orthographicSize = orthographicSizeNormal;
        }

        public virtual float GetSacle()
        {
            // Example: a size of 4.4 gives 4.4 / 5.4 ≈ 0.81, and the minimum gives about 0.63.
            return cameraItem.orthographicSize / orthographicSizeNormal;
        }

        public void ChangeOrthographicSize(float f)
        {
            // A positive f zooms in. Example: 4.4 with f = 2 gives 2.4, which is clamped to 3.4.
            // With f = -3 it gives 7.4, which is clamped to 5.4.
            float target = cameraItem.orthographicSize - f;
            if (target < orthographicSizeMin)
            {
                target = orthographicSizeMin;
            }
            else if (target > orthographicSizeNormal)
            {
                target = orthographicSizeNormal;
            }

            if (cameraItem.orthographicSize != target)
            {
                cameraItem.orthographicSize = target;
                base.Dispatch(com.jallevia.events.Event.CHANGED);
            }

        }
    }
}
