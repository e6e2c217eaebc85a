/*
 * Formats second counts as zero-padded clock strings and converts between DateTime and millisecond
 * timestamps counted from the Unix epoch as shifted into the device's local time zone.
 */
using UnityEngine;
using System;

namespace framework.utils
{
    public static class TimeFormatter
    {

        /// <summary>
        /// Hours are not capped at 24 and seconds are dropped: hhmm(3725) gives 01:02, and 90000
        /// seconds gives 25:00.
        /// </summary>
        public static string hhmm(int second)
        {
            string hhStr = string.Format("{0:00}", Mathf.FloorToInt((float)second / 3600));
            string mmStr = string.Format("{0:00}", Mathf.FloorToInt((float)(second % 3600) / 60));
            return hhStr + ":" + mmStr;
        }

        /// <summary>
        /// Minutes are not capped at 60, so mmss(3725) gives 62:05.
        /// </summary>
        public static string mmss(int second)
        {
            string mmStr = string.Format("{0:00}", Mathf.FloorToInt((float)second / 60));
            string ssStr = string.Format("{0:00}", second % 60);
            return mmStr + ":" + ssStr;
        }

        public static string hhmmss(this int second)
        {
            string hhStr = string.Format("{0:00}", Mathf.FloorToInt((float)second / 3600));
            string mmStr = string.Format("{0:00}", Mathf.FloorToInt((float)(second % 3600) / 60));
            string ssStr = string.Format("{0:00}", (second % 3600) % 60);
            return hhStr + ":" + mmStr + ":" + ssStr;
        }

        /// <summary>
        /// Integer division truncates, so only two or more whole days return just the day count.
        /// For example, 172800 gives "2", while 86400 still goes to hhmm and gives 24:00.
        /// </summary>
        public static string DayOrHM(int second)
        {
            int day = second / 60 / 60 / 24;    
            if (day > 1)
            {
                return day.ToString();
            }
            else
            {
                return hhmm(second);
            }
        }

        /// <summary>
        /// 毫秒时间戳转换为时间格式
        /// </summary>
        public static DateTime ConvertIntDateTime(double d)
        {

            DateTime dateTime = System.DateTime.MinValue;
            dateTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddMilliseconds(d);
            return dateTime;
        }

        /// <summary>
        /// 时间格式转换为毫秒时间戳
        /// </summary>
        public static double ConvertDateTimeInt(System.DateTime time)
        {
            double intResult = 0;

            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            intResult = (time - startTime).TotalMilliseconds;
            return intResult;
        }
    }
}
