/*
 * Keeps an ordered listener list for each event type string and calls that list when the type is
 * dispatched. Both add methods and both remove methods go through Add and Remove, which store
 * either delegate shape in an Entry; DispatchEvent picks the shape at call time. The removed flag
 * is shared by Remove, RemoveAllListener and a dispatch in progress, so a running dispatch skips
 * entries dropped under it.
 */
using System;
using System.Collections.Generic;

namespace com.jallevia.events
{
	public class EventDispatcher
	{
		private class Entry
		{
			public Delegate listener;
			
			public bool once;
			
			public bool removed;
		}
		
		private readonly Dictionary<string, List<Entry>> listeners = new Dictionary<string, List<Entry>>();
		
		public EventDispatcher()
		{
		}
		
		public void AddListener(string type, Listener listener, bool once = false)
		{
			this.Add(type, listener, once);
		}
		
		public void AddEventListener(string type, Listener<Event> listener, bool once = false)
		{
			this.Add(type, listener, once);
		}
		
		public void RemoveListener(string type, Listener listener)
		{
			this.Remove(type, listener);
		}
		
		public void RemoveEventListener(string type, Listener<Event> listener)
		{
			this.Remove(type, listener);
		}
		
		public void RemoveAllListener()
		{
			foreach(List<Entry> list in this.listeners.Values)
			{
				foreach(Entry entry in list)
				{
					entry.removed = true;
				}
			}
			this.listeners.Clear();
		}
		
		public void Dispatch(string type)
		{
			this.DispatchEvent(new Event(type));
		}
		
		// Listeners added while dispatching wait for the next dispatch; removed ones are skipped at once.
		public void DispatchEvent(Event e)
		{
			List<Entry> list;
			if(!this.listeners.TryGetValue(e.type, out list))
			{
				return;
			}
			Entry[] entries = list.ToArray();
			for(int i = 0; i < entries.Length; i++)
			{
				Entry entry = entries[i];
				if(entry.removed)
				{
					continue;
				}
				// A once listener is removed before it runs, so a dispatch it starts from inside
				// itself cannot call it again.
				if(entry.once)
				{
					this.Remove(e.type, entry.listener);
				}
				Listener plain = entry.listener as Listener;
				if(plain != null)
				{
					plain.Invoke();
				}
				else
				{
					((Listener<Event>)entry.listener).Invoke(e);
				}
			}
		}
		
		private void Add(string type, Delegate listener, bool once)
		{
			List<Entry> list;
			if(!this.listeners.TryGetValue(type, out list))
			{
				list = new List<Entry>();
				this.listeners.Add(type, list);
			}
			// Adding a delegate that is already listed for this type is ignored, so the first once
			// flag is kept.
			for(int i = 0; i < list.Count; i++)
			{
				if(list[i].listener.Equals(listener))
				{
					return;
				}
			}
			Entry entry = new Entry();
			entry.listener = listener;
			entry.once = once;
			list.Add(entry);
		}
		
		private void Remove(string type, Delegate listener)
		{
			List<Entry> list;
			if(!this.listeners.TryGetValue(type, out list))
			{
				return;
			}
			for(int i = 0; i < list.Count; i++)
			{
				if(list[i].listener.Equals(listener))
				{
					list[i].removed = true;
					list.RemoveAt(i);
					break;
				}
			}
			// An emptied type leaves the map, so dispatching it returns at the first check.
			if(list.Count == 0)
			{
				this.listeners.Remove(type);
			}
		}
	}
}
