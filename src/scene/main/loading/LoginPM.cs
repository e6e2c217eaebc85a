/*
 * Connects to the game server and fetches the player's role data for login. Connect opens a socket
 * using the host and role id from Proxies.conf, then sends a PlayGame request. The reply
 * initialises Proxies before COMPLETE is dispatched. Each step's text goes to listeners through
 * LOGIN_STEP events.
 */
using managers;
using service.events;
using messages;

using com.jallevia.events;
using framework.log;
using framework.mvc;
using messages.up;
using framework.utils;
using framwork.cc;

namespace scene.main.loading
{
	public class LoginEvent : Event
	{
		public static string LOGIN_STEP="login_step";
		public string intro;

		public LoginEvent(string type):base(type)
		{
		}
	}

	public class LoginPM:Model
	{
		LoginEvent evt ;
		public LoginPM()
		{
		}

		public void Login()
		{
			Connect();
		}

		private void Connect()
		{

			conn.AddSocket(Proxies.conf.wsHost,Proxies.conf.roleid);
			PlayGame();
		}


		// 请求角色数据 开始
		private void PlayGame()
		{
			ShowIntro("正在获取角色数据".c());
			conn.Fetch(CMD.PlayGame,ResultPlayGame,new PlayGame());
			// The start time is recorded right after the PlayGame request is issued.
			Proxies.player.beginTime = XTimer.GetTimer();
		}

		private void ResultPlayGame(RecvEvent obj)
		{
			Proxies.Init(obj.param as messages.down.PlayGame);
			Dispatch(Event.COMPLETE);
		}
		// 请求角色数据 结束
		
		private void ShowIntro(string intro)
		{
			// A single event object is created on first use and reused for every step, so a
			// listener must read intro during dispatch rather than keep the event.
			if(evt==null)
			{
				evt = new LoginEvent(LoginEvent.LOGIN_STEP);
			}
			evt.intro = intro;
			DispatchEvent(evt);
		}
		
	}
}
