/*
 * Holds one pending Delay entry: the Time.time it was scheduled at, its delay in seconds and the
 * callback to run.
 */
using System;
#pragma warning disable 168
#pragma warning disable 219
namespace framework.utils
{
	class TimeItem
	{
		public float beginTime;
		
		public float time;
		
		public Action call;
		
		public TimeItem()
		{
		}
	}
}
