/*
 * A pending Fetch awaiting its reply. SocketService matches the reply by cid, and time, taken at
 * construction, lets SocketService.Update drop entries older than ackExpirationTime without
 * calling them.
 */
using System;
using service.events;
#pragma warning disable 168
#pragma warning disable 219
namespace service.websocket
{
	public class CallBackItem
	{
		public ushort cid;
		
		public DateTime time;
		
		private Action<RecvEvent> action;
		
		private string cmd;
		
		public CallBackItem(string cmd, ushort cid, Action<RecvEvent> action)
		{
			this.cid = cid;
			this.cmd = cmd;
			this.time = DateTime.Now;
			this.action = action;
		}
		
		public void Invoke(RecvEvent evt)
		{
			this.action.Invoke(evt);
		}
	}
}
