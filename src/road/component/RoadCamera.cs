/*
 * Camera for the road scene that follows a target along x only, smoothed with SmoothDamp, and
 * clamps its centre so the view stays within 0 to sceneW. LookPos jumps straight to a clamped x.
 * SetData must supply the scene width before clamping means anything.
 */
using UnityEngine;

namespace road.component
{
    public class RoadCamera : MonoBehaviour
    {
        private const float spd = 0.2f;
        private GameObject _target;
        private float sceneW;
        /// <summary>
        /// SmoothDamp's velocity state; it persists across frames so the smoothing stays
        /// continuous.
        /// </summary>
        private Vector3 velocity = Vector3.zero;
        public Camera cameraItem;

        public GameObject target
        {
            get { return _target; }
            set { _target = value; }
        }

        private void Awake()
        {
            cameraItem = transform.GetComponent<Camera>();
        }

        private void Update()
        {
            if (_target)
            {
                // Moves only when x differs; y and z keep their current values.
                if (_target.transform.position.x != cameraItem.transform.position.x)
                {
                    Vector3 targetPos = new Vector3(_target.transform.position.x, transform.position.y,
                        transform.position.z);
                    ProcessBound(ref targetPos);
                    Vector3 result = Vector3.SmoothDamp(cameraItem.transform.position, targetPos, ref velocity, spd);
                    cameraItem.transform.position = result;
                }
            }
        }

        public void LookPos(float px)
        {
            Vector3 pos = new Vector3(px, transform.position.y, transform.position.z);
            ProcessBound(ref pos);
            transform.position = pos;
        }

        /// <summary>
        /// Half the view width is orthographicSize * aspect. For size 5 and a 16:9 aspect, the half
        /// width is about 8.89, so with sceneW 40 the x is clamped to about 8.89–31.11. If the
        /// scene is narrower than the view, x below carmeLeft goes to carmeLeft and any other x
        /// goes to carmeRight.
        /// </summary>
        private void ProcessBound(ref Vector3 targetPos)
        {
            var height = cameraItem.orthographicSize*2;
            var width = height*cameraItem.aspect;
            var carmeLeft = width/2;
            var carmeRight = sceneW - carmeLeft;
            if (targetPos.x < carmeLeft)
            {
                targetPos.x = carmeLeft;
            }
            else if (targetPos.x > carmeRight)
            {
                targetPos.x = carmeRight;
            }
        }

        internal void SetData(int w)
        {
            sceneW = w;
        }
    }
}
