/*
 * A MonoBehaviour that owns a plain EventDispatcher and forwards every listener and dispatch call
 * to it, so scene objects can serve as event hubs. Listener adds for a type with no Event
 * parameter, and Listener<Event> for the typed overloads. Passing once forwards unchanged to the
 * dispatcher.
 */
using com.jallevia.events;
using UnityEngine;
using Event = com.jallevia.events.Event;
#pragma warning disable 168
#pragma warning disable 219
namespace framework.utils
{
	public class MonoEventDispatcher : MonoBehaviour
	{
		/// <summary>
		/// Public, so code may also reach the dispatcher directly; events sent that way reach the
		/// same listeners.
		/// </summary>
		public EventDispatcher dispatcher = new EventDispatcher();
		
		public MonoEventDispatcher()
		{
		}
		
		public void AddListener(string type, Listener listener, bool once = false)
		{
			this.dispatcher.AddListener(type, listener, once);
		}
		
		public void AddEventListener(string type, Listener<Event> listener, bool once = false)
		{
			this.dispatcher.AddEventListener(type, listener, once);
		}
		
		public void RemoveListener(string type, Listener listener)
		{
			this.dispatcher.RemoveListener(type, listener);
		}
		
		public void RemoveEventListener(string type, Listener<Event> listener)
		{
			this.dispatcher.RemoveEventListener(type, listener);
		}
		
		public void RemoveAllListener()
		{
			this.dispatcher.RemoveAllListener();
		}
		
		public void DispatchEvent(Event e)
		{
			this.dispatcher.DispatchEvent(e);
		}
		
		public void Dispatch(string type)
		{
			this.dispatcher.Dispatch(type);
		}
	}
}
