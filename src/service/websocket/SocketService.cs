/*
 * Owns one WebSocket and moves game messages over it. A background thread connects only while
 * output is pending. WebSocketSharp callbacks decode incoming frames and queue them under a lock,
 * and Update, run on the Unity update event, drains the queue. Outgoing packets wait in sendBuffer
 * until Emit finds the socket connected. A reply whose cid matches a pending Fetch goes to that
 * callback; everything else is dispatched through the shared dispatcher, and fetchDone fires
 * whenever the pending list empties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using com.jallevia.events;
using framework.gui;
using framework.gui.events;
using framework.log;
using framework.utils;
using framwork.cc;
using messages;
using messages.up;
using service;
using service.events;
using uihandler;
using UnityEngine;
using WebSocketSharp;
using service.codec;
using ErrorEventArgs = WebSocketSharp.ErrorEventArgs;
using Event = com.jallevia.events.Event;
using ProtoBuf;
using managers;

namespace service.websocket
{
	public class SocketService
	{
		public const int reconnectDelay = 1000;
		
		private Thread socketThread;
		
		private readonly WebSocket ws;
		
		/// <summary>
		/// Seconds a pending Fetch waits before Update discards it without calling it.
		/// </summary>
		public float ackExpirationTime = 180f;
		
		/// <summary>
		/// Set when packets are queued and cleared once they are written; the socket thread
		/// connects only while it is true.
		/// </summary>
		private volatile bool need;
		
		/// <summary>
		/// Main-thread copy of ws.IsConnected; Update reacts only to a change from false to true.
		/// </summary>
		private volatile bool wsConnected;
		
		/// <summary>
		/// Stops the socket thread from starting a second Connect while one attempt is underway;
		/// the open, error and close handlers reset it.
		/// </summary>
		private bool connecting;
		
		private readonly object eventQueueLock;
		
		/// <summary>
		/// Written on WebSocketSharp's callback thread and read in Update; every access takes
		/// eventQueueLock.
		/// </summary>
		private readonly Queue<RecvEvent> eventQueue;
		
		private readonly BinaryCodec codec;
		
		/// <summary>
		/// Pending fetches in the order they were sent, so index 0 is always the oldest.
		/// </summary>
		private readonly List<CallBackItem> callBackList;
		
		private const ushort CIDMIN = 1;
		
		private ushort cid;
		
		private ushort pid;
		
		public List<Packet> sendBuffer;
		
		private readonly string roleid;
		
		private string url;
		
		private readonly EventDispatcher dispatcher;
		
		private Action fetchDone;
		
		/// <summary>
		/// XTimer reading at the last Emit; Update compares it against the current reading to
		/// detect a stalled session.
		/// </summary>
		public float lastXTime;
		
		public const int connTimeout = 36000;
		
		private MonoEventObject mono;
		
		private static Action gp;
		
		/// <summary>
		/// Handlers are attached before the socket thread starts, so no callback can be missed. The
		/// thread receives the WebSocket as its argument. The Pingpong starts periodic heartbeats
		/// at once.
		/// </summary>
		public SocketService(string url, string roleid, MonoEventObject mono, EventDispatcher dispatcher, Action fetchDone)
		{
			this.dispatcher = dispatcher;
			this.url = url;
			this.fetchDone = fetchDone;
			this.roleid = roleid;
			this.codec = new BinaryCodec();
			this.ws = new WebSocket(url, new string[0]);
			this.ws.Origin = "http://d1";
			this.ws.OnOpen += new EventHandler(this.OnOpen);
			this.ws.OnMessage += new EventHandler<MessageEventArgs>(this.OnMessage);
			this.ws.OnError += new EventHandler<ErrorEventArgs>(this.OnError);
			this.ws.OnClose += new EventHandler<CloseEventArgs>(this.OnClose);
			this.wsConnected = false;
			this.need = false;
			this.connecting = false;
			this.eventQueueLock = new object();
			this.eventQueue = new Queue<RecvEvent>();
			this.callBackList = new List<CallBackItem>(20);
			this.sendBuffer = new List<Packet>();
			this.mono = mono;
			mono.AddListener(MonoEvent.UPDATE, new Listener(this.Update), false);
			mono.AddListener(MonoEvent.APPLICATION_QUIT, new Listener(this.Close), false);
			this.socketThread = new Thread(new ParameterizedThreadStart(this.RunSocketThread));
			this.socketThread.Start(this.ws);
			Pingpong p = new Pingpong(this);
		}
		
		public WebSocket socket
		{
			get
			{
				return this.ws;
			}
		}
		
		public bool IsConnected
		{
			get
			{
				return this.wsConnected;
			}
		}
		
		/// <summary>
		/// Nulling the thread field makes RunSocketThread's loop exit at its next check, within
		/// about a second.
		/// </summary>
		public void Destory()
		{
			if(this.socketThread != null)
			{
				// No Thread.Abort on .NET: the thread's loop ends once it is let go.
				this.socketThread = null;
			}
			Log.C("Socket Destory");
		}
		
		/// <summary>
		/// Attached to APPLICATION_QUIT. ExitGame is written immediately only if the socket is
		/// already connected; otherwise it stays in sendBuffer, because the connect loop has
		/// already been told to stop.
		/// </summary>
		public void Close()
		{
			this.Destory();
			this.need = false;
			this.connecting = false;
			this.need = false;
			this.Send(CMD.ExitGame, new ExitGame());
		}
		
		public void Update()
		{
			// If more than 3.6E+07 XTimer units pass since the last Emit, Update stops listening
			// to itself and shows an alert whose confirm action quits the application.
			if((XTimer.GetTimer() - this.lastXTime) > 3.6E+07f)
			{
				this.mono.RemoveListener(MonoEvent.UPDATE, new Listener(this.Update));
				AlertConfirm.Show(C.c("连接中断,请重新登录游戏"), new Action(Application.Quit), null, null);
			}
			// Callbacks and dispatches run while the lock is held, so OnMessage on the socket
			// thread waits until the queue is drained.
			lock(this.eventQueueLock)
			{
				while(this.eventQueue.Count > 0)
				{
					this.DispathAck(this.eventQueue.Dequeue());
				}
			}
			if(this.wsConnected != this.ws.IsConnected)
			{
				this.wsConnected = this.ws.IsConnected;
				// Buffered packets are flushed before CONNECTED is dispatched, so listeners see
				// pending requests already written.
				if(this.wsConnected)
				{
					this.Emit();
					this.DispathEvent(new SocketEvent(SocketEvent.CONNECTED));
				}
			}
			if(this.callBackList.Count > 0)
			{
				// Only the oldest entry is checked, so at most one expired fetch is dropped per
				// frame.
				if(DateTime.Now.Subtract(this.callBackList[0].time).TotalSeconds >= ((double)this.ackExpirationTime))
				{
					this.callBackList.RemoveAt(0);
					if(this.callBackList.Count == 0)
					{
						this.fetchDone.Invoke();
					}
				}
			}
		}
		
		/// <summary>
		/// Polls once a second; it connects only when the socket is down, output is waiting and no
		/// attempt is running.
		/// </summary>
		private void RunSocketThread(object obj)
		{
			WebSocket ws = (WebSocket)obj;
			while(this.socketThread != null)
			{
				if(!ws.IsConnected && this.need && !this.connecting)
				{
					Log.C("开始链接" + this.url);
					this.connecting = true;
					ws.Connect();
				}
				Thread.Sleep(1000);
			}
		}
		
		/// <summary>
		/// Runs on WebSocketSharp's thread; frames that fail to decode are dropped silently, and
		/// logging happens only for commands CMDTips allows.
		/// </summary>
		private void OnMessage(object sender, MessageEventArgs e)
		{
			RecvEvent recv = this.codec.UnpackMsg(e.RawData);
			if(recv == null)
			{
				return;
			}
			if(CMDTips.CanLog(recv.cmd))
			{
				string str = string.Format("接收: {0} cid:{1} status:{2}", CMDTips.GetTips(recv.cmd), recv.cid, recv.status);
				Log.C(str);
			}
			lock(this.eventQueueLock)
			{
				this.eventQueue.Enqueue(recv);
			}
		}
		
		private void OnOpen(object sender, EventArgs e)
		{
			Log.C("连接成功");
			// The open, error and close handlers all clear connecting, which lets the socket
			// thread make its next attempt.
			this.connecting = false;
		}
		
		private void OnError(object sender, ErrorEventArgs e)
		{
			Log.C("socketError " + e.Message);
			this.connecting = false;
		}
		
		private void OnClose(object sender, CloseEventArgs e)
		{
			Log.C("socket关闭 " + e);
			this.connecting = false;
		}
		
		private void DispathEvent(Event evt)
		{
			this.dispatcher.DispatchEvent(evt);
		}
		
		/// <summary>
		/// IncCID stores the new id in this.cid, so the CallBackItem and the packet carry the same
		/// value. The callback is recorded before sending, so the reply always finds it.
		/// </summary>
		public void Fetch(string cmd, Action<RecvEvent> action, IExtensible msg)
		{
			Packet packet = new Packet(cmd, msg, this.IncCID(), this.roleid, Packet.Mode.FETCH);
			CallBackItem cback = new CallBackItem(cmd, this.cid, action);
			this.callBackList.Add(cback);
			this.SendPacket(packet);
		}
		
		/// <summary>
		/// Starting from 0 the first id is 1. At 65535 the counter resets to 1 and then increments,
		/// so after a wrap the next id is 2. Fetches never use 0, which stays the cid of INFO
		/// packets.
		/// </summary>
		private ushort IncCID()
		{
			if(this.cid >= 65535)
			{
				this.cid = 1;
			}
			this.cid++;
			return this.cid;
		}
		
		/// <summary>
		/// Same wrap rule as IncCID: 65535 is followed by 2.
		/// </summary>
		private ushort IncPID()
		{
			if(this.pid >= 65535)
			{
				this.pid = 1;
			}
			this.pid++;
			return this.pid;
		}
		
		public void Send(string cmd, IExtensible msg)
		{
			Packet packet = new Packet(cmd, msg, 0, this.roleid, Packet.Mode.INFO);
			this.SendPacket(packet);
		}
		
		/// <summary>
		/// Setting need lets the socket thread reconnect if the socket is down; Emit then writes
		/// immediately when it can.
		/// </summary>
		private void SendPacket(Packet packet)
		{
			this.sendBuffer.Add(packet);
			this.need = true;
			this.Emit();
		}
		
		private void Emit()
		{
			// Refreshed on every call, connected or not, so queued sends and heartbeats also hold
			// off the stall check in Update.
			this.lastXTime = XTimer.GetTimer();
			if(this.wsConnected)
			{
				foreach(Packet packet in this.sendBuffer)
				{
					packet.pid = this.IncPID();
					string str = string.Format("发送: {0} cid:{1}", CMDTips.GetTips(packet.cmd), packet.cid);
					Log.C(str);
					byte[] bytes = this.codec.PackMsg(packet);
					this.ws.Send(bytes);
				}
				this.sendBuffer.Clear();
				this.need = false;
			}
		}
		
		/// <summary>
		/// The entry is removed before its callback runs, so the callback may start another Fetch
		/// safely. fetchDone fires only if nothing is still pending afterwards, including any fetch
		/// the callback started.
		/// </summary>
		private void InvokeAck(RecvEvent msg)
		{
			for(int i = 0; i < this.callBackList.Count; i++)
			{
				if(this.callBackList[i].cid == msg.cid)
				{
					CallBackItem item = this.callBackList[i];
					this.callBackList.RemoveAt(i);
					item.Invoke(msg);
					break;
				}
			}
			if(this.callBackList.Count == 0)
			{
				this.fetchDone.Invoke();
			}
		}
		
		/// <summary>
		/// Replies to pending fetches go only to their callback. Pushes and replies with cid 0 are
		/// dispatched as events whose type is the command name.
		/// </summary>
		private void DispathAck(RecvEvent msg)
		{
			if(this.callBackList.Any((t)=>{ return t.cid == msg.cid; }))
			{
				this.InvokeAck(msg);
			}
			else
			{
				this.DispathEvent(msg);
			}
		}
	}
}
