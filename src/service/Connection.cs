/*
 * A facade over the game's socket connections. Requests always go to the first SocketService
 * added. Connection passes itself to each socket as its dispatcher, so server pushes and the
 * CONNECTED notice are raised as events on this object. fetchBegin fires after each Fetch is
 * queued, and the sockets call fetchDone when no fetch is still pending.
 */
using System;
using System.Collections.Generic;
using com.jallevia.events;
using framework.gui;
using messages;
using ProtoBuf;
using service.events;
using service.websocket;
#pragma warning disable 168
#pragma warning disable 219
namespace service
{
	public class Connection : EventDispatcher
	{
		private readonly List<SocketService> socketList;
		private MonoEventObject mono;
		private Action fetchBegin;
		private Action fetchDone;
		
		public Connection(MonoEventObject mono, Action fetchBegin, Action fetchDone)
		{
			this.fetchBegin = fetchBegin;
			this.fetchDone = fetchDone;
			this.mono = mono;
			socketList = new List<SocketService>();
		}
		
		public void AddSocket(string url, string roleid)
		{
			SocketService ss = new SocketService(url, roleid, mono, this, fetchDone);
			socketList.Add(ss);
		}
		
		/// <summary>
		/// Throws if AddSocket has not been called yet, since the list indexer needs at least one
		/// entry.
		/// </summary>
		public SocketService GetSocket()
		{
			return socketList[0];
		}
		
		public void Fetch(string cmd, Action<RecvEvent> action, IExtensible msg)
		{
			GetSocket().Fetch(cmd, action, msg);
			this.fetchBegin.Invoke();
		}
		
		/// <summary>
		/// A fire-and-forget message with no reply callback; unlike Fetch, it does not call
		/// fetchBegin.
		/// </summary>
		public void Send(string cmd, IExtensible msg)
		{
			GetSocket().Send(cmd, msg);
		}
	}
}
