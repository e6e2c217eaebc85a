/*
 * Logs a message followed by a time stamp with milliseconds.
 */
using UnityEngine;
using System;
namespace framework.log
{
    public class Log
    {
        public Log()
        {

        }
        public static void C(string v)
        {

            DateTime dt;
            // Before player data exists, the local clock is used; afterwards, the player proxy's
            // GetNow supplies the time.
            if (managers.Proxies.player.vo == null)
            {
                dt = DateTime.Now;
            }
            else
            {
                dt = managers.Proxies.player.GetNow();
            }
       
			UnityEngine.Debug.Log (v + " " + dt.ToString ("(HH:mm:ss fff)"));
        }

    }
}
