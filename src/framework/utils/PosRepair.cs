using UnityEngine;

namespace framework.utils
{
    /// <summary>
    /// 修剪位置
    /// </summary>
    public class PosRepair
    {
        private float beginNum;
        private float offsetPX;

        private float offsetNum;
        private int offsetFrameNum;
        private int offsetFrameTotal;
        private float beginTime;
        private float speed;
        private float totalOffsetPX=0;
        private const int repairFrame = 100;
        /// <summary>
        /// Position starts at x and then moves at speed units per second of Time.time; corrections
        /// are eased on top of that motion.
        /// </summary>
        public PosRepair(float x, float speed)
        {
            this.speed = speed;
            beginNum = x;
            beginTime = Time.time;
        }
        public void SetNum(float endNum)
        {
            // The current position (eased offset and distance so far) is folded into beginNum and
            // offsetPX becomes what is still left to reach endNum, so a new target set mid-ease
            // neither jumps nor counts the same correction twice.
            beginNum += offsetNum + GetDistance();
            offsetPX = endNum - beginNum;
            beginTime = Time.time;
            ResetRepair();
            // ResetRepair zeroes offsetFrameTotal, so the frame count has to be set after it or no
            // easing would run.
            offsetFrameTotal = repairFrame;
        }

        private float GetDistance()
        {
            var time = Time.time - beginTime;
            return time*speed;
        }

        public float GetRepair()
        {
            if (offsetFrameTotal > 0)
            {
                offsetFrameNum += 1;
                // The ease advances one step per GetRepair call, not per second, so it takes
                // repairFrame (100) calls to finish.
                offsetNum = Equations.easeInOutSine(offsetFrameNum, 0, offsetPX, offsetFrameTotal);
                if (offsetFrameNum == offsetFrameTotal)
                {
                    // On the last step the offset and distance so far are folded into beginNum and
                    // the clock restarts, so the returned position stays the same and does not
                    // jump.
                    beginNum += offsetPX+GetDistance();
                    beginTime = Time.time;
                    offsetPX = 0;
                    ResetRepair();
                    Debug.Log(offsetNum+",,,,," + beginNum);
                }
            }

            return offsetNum + beginNum+GetDistance();
        }

        private void ResetRepair()
        {
            offsetNum = 0;
            offsetFrameNum = 0;
            offsetFrameTotal = 0;
        }
    }
}
