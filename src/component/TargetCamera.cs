/*
 * Eases this object toward target each frame with SmoothDamp, arriving in about 0.2 seconds. It
 * does nothing while target is null.
 */
using UnityEngine;

namespace component
{
    public class TargetCamera : MonoBehaviour
    {
        public Transform target;
        /// <summary>
        /// Carries SmoothDamp's velocity between frames through the ref argument.
        /// </summary>
        Vector3 velocity = Vector3.zero;
        const float spd = 0.2f;

        void Update()
        {
            if (target != null)
            {
                Vector3 pp = Vector3.SmoothDamp(transform.position, target.position, ref velocity, spd);
                transform.position = pp;
            }
        }
    }
}
