/*
 * Runs one-shot callbacks after a delay measured in Unity's Time.time seconds, driven by the
 * UPDATE event of the given MonoFrameObject. Pending timeouts sit in itemList. Each frame the due
 * items are first collected into del and then removed and invoked, so callbacks that schedule new
 * timeouts don't disturb the scan.
 */
using System;
using System.Collections.Generic;
using com.jallevia.events;
using framework.gui;
using framework.gui.events;
using framework.log;
using UnityEngine;
using messages;
using framework.utils;
#pragma warning disable 168
#pragma warning disable 219
namespace framework.utils
{
	public class Delay
	{
		private MonoFrameObject mono;
		
		private List<TimeItem> itemList;
		
		private List<TimeItem> del;
		
		public Delay(MonoFrameObject mono)
		{
			this.itemList = new List<TimeItem>(20);
			this.del = new List<TimeItem>();
			this.mono = mono;
			mono.AddListener(MonoEvent.UPDATE, new Listener(this.Update), false);
		}
		
		public void SetTimeOut(Action call, float delay)
		{
			// A zero or negative delay runs the callback at once, inside this call, and never
			// enters the list.
			if(delay <= 0f)
			{
				call.Invoke();
			}
			else
			{
				TimeItem item = new TimeItem();
				item.beginTime = Time.time;
				item.time = delay;
				item.call = call;
				this.itemList.Add(item);
			}
		}
		
		/// <summary>
		/// Drops every pending timeout. If called from a callback during Update, items already
		/// collected this frame still fire, because the second loop walks del and List.Remove of a
		/// missing item does nothing.
		/// </summary>
		public void ClearTimeOut()
		{
			this.itemList.Clear();
		}
		
		private void Update()
		{
			// del keeps last frame's items until this clear, so it is emptied before being
			// refilled.
			if(this.del.Count > 0)
			{
				this.del.Clear();
			}
			int i = 0;
			int len = this.itemList.Count;
			while(i < len)
			{
				TimeItem tm = this.itemList[i];
				if(Time.time - tm.beginTime >= tm.time)
				{
					this.del.Add(tm);
				}
				i++;
			}
			i = 0;
			len = this.del.Count;
			while(i < len)
			{
				TimeItem item = this.del[i];
				this.itemList.Remove(item);
				item.call.Invoke();
				i++;
			}
		}
	}
}
