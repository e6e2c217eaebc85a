/*
 * Event payload holding a touch position, converted by UnityHelper.GetGenScreenPos when it is
 * constructed, and the mvDis value passed in unchanged; ToString prints both for logging.
 */
using System;
using UnityEngine;

namespace framework.utils
{
    public class TouchEventArgs : EventArgs
    {

        public Vector2 touchedPos;
        public float twoMvDis;
        public TouchEventArgs(Vector2 pos,float mvDis)
        {
            touchedPos = UnityHelper.GetGenScreenPos(pos);
            twoMvDis = mvDis;
        }
        public override string ToString()
        {
            return string.Format("touchedPos: {0}\t twoMvDis: {1}", touchedPos, twoMvDis);
        }
    }
}
