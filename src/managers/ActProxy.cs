/*
 * Client-side model of weekly and limited-time activities. Init stores the weekly list, subscribes
 * to three server push commands and requests the limited-time data. The push handlers update
 * statuses in place and dispatch a status-changed event for listeners. Status 1 is read as open
 * and 2 as ended, and the weekday queries join server entries with the static Activity config from
 * ActData.
 */
using System.Collections.Generic;
using com.jallevia.events;
using framework.mvc;
using framework.service;
using framework.utils;
using framework;
using messages;
using static protobufdata.Param;
using service.events;

namespace managers
{
    public class ActProxy : Model
    {
        public const string WEEKACT_STATUS_CHANGED = "活动状态变换";
        public const string LIMITACT_STATUS_CHANGED = "限时活动状态变换";
        //周活动
        public List<messages.down.ActInfo> actlist;

        public messages.down.TimedActUI timedActData;
        Delay delay;
        public ActProxy()
        {
           
        }

		/// <summary>
		/// Must run before the weekly queries, since they iterate actlist.
		/// </summary>
		public void Init(List<messages.down.ActInfo> actlist)
		{

			conn.AddEventListener(CMD.ActWeekUpdate, ResultActWeekUpdate);
            conn.AddEventListener(CMD.ActUpdate, ResultActUpdate);
            conn.AddEventListener(CMD.TimedActUpdate, ResultTimedActUpdate);
		    delay = new Delay(Core.mono);
			this.actlist = actlist;
            TimedActUI();
		}


        void TimedActUI()
        {
            conn.Fetch(CMD.TimedActUI, ResultTimedActUI, new messages.up.TimedActUI());
        }

        void ResultTimedActUI(RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                timedActData = recv.param as messages.down.TimedActUI;
            }
        }

        /// <summary>
        /// Pushes that arrive before ResultTimedActUI has stored data are dropped. Otherwise the
        /// first entry with the matching id takes the new status, and the event is dispatched even
        /// when no id matched.
        /// </summary>
        private void ResultTimedActUpdate(Event e)
        {
            RecvEvent recv = e as RecvEvent;
            messages.down.TimedActUpdate tact = recv.param as messages.down.TimedActUpdate;

            if (timedActData == null)
            {
                return;
            }
            foreach (var act in timedActData.actlist)
            {
                if (act.id == tact.id)
                {
                    act.status = tact.status;
                    break;
                }
            }
            Dispatch(LIMITACT_STATUS_CHANGED);
        }

        /// <summary>
        /// Updates the status of the weekly entry with the pushed id in place, so GetInfo must find
        /// that id.
        /// </summary>
        private void ResultActUpdate(Event e)
        {
            RecvEvent recv = e as RecvEvent;
            messages.down.ActUpdate act = recv.param as messages.down.ActUpdate;
            messages.down.ActInfo info = GetInfo(act.id);
            info.status = act.status;
            Dispatch(WEEKACT_STATUS_CHANGED);
        }

		/// <summary>
		/// Unlike the per-activity push, this replaces the whole weekly list with the server's
		/// list, and only when Errors.CheckOk passes.
		/// </summary>
		private void ResultActWeekUpdate(Event e)
		{

			RecvEvent recv = e as RecvEvent;
			if (Errors.CheckOk(recv))
			{

			    messages.down.ActWeekUpdate act = recv.param as messages.down.ActWeekUpdate;
                actlist = act.actlist;
				Dispatch(WEEKACT_STATUS_CHANGED);
			}
		}

		public messages.down.ActInfo GetInfo(int id)
		{
			for (int i = 0; i < actlist.Count; i++)
			{
				var item = actlist[i];
				if (item.id == id)
					return item;
			}
			return null;
		}

		public bool HasOpenAct()
		{
			for (int i = 0; i < actlist.Count; i++)
			{
				var item = actlist[i];
				if (item.status==1)
					return true;
			}
			return false;
		}
        public bool HasLimitOpenAct()
        {
            if (timedActData == null)
            {
                return false;
            }
            for (int i = 0; i < timedActData.actlist.Count; i++)
            {
                var item = timedActData.actlist[i];
                if (item.status == 1)
                    return true;
            }
            return false;
        }

		public bool IsOpen(Activity act)
		{
			return GetInfo(act.id).status == 1;
		}

		public bool IsEnd(Activity act)
		{
			return GetInfo(act.id).status == 2;
		}

		/// <summary>
		/// DayOfWeek counts Sunday as 0. Mapping it to 7 gives the range 1 (Monday) to 7 (Sunday)
		/// that Activity.weekday is compared against.
		/// </summary>
		public List<Activity> GetActToday()
		{
			int weekday = (int)Proxies.player.GetNow().DayOfWeek;
			if (weekday == 0)
				weekday = 7;
			return GetActByWeekday(weekday);
		}


		/// <summary>
		/// Each server entry's id is looked up in ActData, and the config is kept when its weekday
		/// equals the argument. The result follows the order of actlist.
		/// </summary>
		public List<Activity> GetActByWeekday(int weekday)
		{
		    List<Activity> arr=new List<Activity>();
			for (int i = 0; i < actlist.Count; i++)
			{
				var act = actlist[i];
                Activity ract = managers.data.ActData.GetAct(act.id);
				if (ract.weekday == weekday)
					arr.Add(ract);
			}
			return arr;
		}
	}
}
