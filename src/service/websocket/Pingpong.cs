/*
 * Keeps the connection alive by sending a HeartBeat through the socket whenever an XTimer fires.
 * The timer is built with PULSE × 1000 = 60000. Each heartbeat goes through SocketService.Send,
 * which marks output as pending (so a dropped socket is reconnected) and refreshes lastXTime.
 */
using System;
using System.Timers;
using com.jallevia.events;
using framework.gui;
using framework.log;
using framework.utils;
using messages;
using messages.up;
using service;
using service.events;
using uihandler;
using UnityEngine;
using service.codec;
using ProtoBuf;
#pragma warning disable 168
#pragma warning disable 219
namespace service.websocket
{
	class Pingpong
	{
		public static ushort PULSE = 60;
		
		private SocketService socket;
		
		public Pingpong(SocketService socket)
		{
			this.socket = socket;
			XTimer timer = new XTimer(framework.Core.mono, Pingpong.PULSE * 1000, null, false);
			timer.OnTimer = new Action(this.OnTimer);
			timer.Start();
		}
		
		private void OnTimer()
		{
			this.socket.Send(CMD.HeartBeat, new HeartBeat());
		}
		
		private void theout(object source, ElapsedEventArgs e)
		{
			this.socket.Send(CMD.HeartBeat, new HeartBeat());
		}
	}
}
