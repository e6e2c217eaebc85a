/*
 * Tracks two flags across application pause and focus callbacks and logs them, and the flags
 * affect nothing but the log output. Traced from OnEnable: a pause sets isPause, the next focus
 * sets isFocus, and a further focus clears both.
 */
using UnityEngine;

namespace framework
{
    public class CoreMono : MonoBehaviour
    {
        bool isPause;
        bool isFocus;

        void OnEnable()
        {
            isPause = false;
            isFocus = false;
        }

        void OnApplicationPause()
        {
            Debug.Log("OnApplicationPause  " + isPause + "  " + isFocus);
            if (isPause)
            {
                isFocus = true;
            }
            isPause = true;
        }

        void OnApplicationFocus()
        {
            Debug.Log("OnApplicationFocus  " + isPause + "  " + isFocus);
            if (isFocus)
            {
                isPause = false;
                isFocus = false;
            }
            if (isPause)
            {
                isFocus = true;
            }
        }
    }
}
