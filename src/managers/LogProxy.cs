/*
 * Collects every Unity log line, from any thread, into a bounded buffer that sits behind a block
 * of device header lines, and builds a report form from both. An error or exception marks a report
 * as due at most once per proxy, on platforms other than the Windows editor. OnMsg starts that
 * report only from the main thread. Report adds player and server details to the header and fills
 * a WWWForm with them and the full text from GetMsgs. It then hands the form to a Loader for
 * URLData.Report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using framework;
using UnityEngine.SceneManagement;
using utils.loader;
using com.jallevia.events;
using service.events;
using framework.utils;
using framework.service;
using uihandler;
using framwork.cc;
namespace managers
{
	public class LogProxy
	{
		public  StringBuilder str;
		/// <summary>
		/// Header lines: never trimmed, and each Report call appends more to it.
		/// </summary>
		public  Queue<string> top;
		/// <summary>
		/// Body lines, capped at count entries by AddToBody and guarded by a lock on the queue
		/// itself.
		/// </summary>
		public  Queue<string> msg;
		/// <summary>
		/// Starts true except in the Windows editor and is cleared at the first error, so at most
		/// one automatic report ever becomes due.
		/// </summary>
		private bool autoReport = false;
		private const int count = 2000;
		private Loader loader;
        private bool useAlert;
		// The proxy is made on the main thread, the only one a report may be sent from.
		private readonly Thread mainThread = Thread.CurrentThread;
		/// <summary>
		/// Volatile because it is set on whichever thread logs the error and read on the main
		/// thread.
		/// </summary>
		private volatile bool reportDue;
		public LogProxy()
		{
			msg = new Queue<string>(count);
			top = new Queue<string>();
			
			// The threaded callback can run off the main thread, hence the locks around msg.
			Application.logMessageReceivedThreaded += OnMsg;
			autoReport = Application.platform != RuntimePlatform.WindowsEditor;

			AddToTop("手机平台:" + URLData.DevicePlat, true);
			AddToTop("deviceModel:" + SystemInfo.deviceModel, true);
			AddToTop("deviceName:" + SystemInfo.deviceName, true);
			AddToTop("deviceType:" + SystemInfo.deviceType, true);
			AddToTop("operatingSystem:" + SystemInfo.operatingSystem, true);
			AddToTop("systemMemorySize:" + SystemInfo.systemMemorySize, true);
			AddToTop("appid:" + Application.identifier, true);
			AddToTop("\n\r", true);
        }

        private void OnMsg(string condition, string stacktrace, LogType type)
		{
			// Every message's text is kept; errors and exceptions then add the type, the text
			// again and the stack trace, separated by \n\r.
			AddToBody(condition);
			if(type == LogType.Exception || type == LogType.Error)
			{
				AddToBody(type.ToString());
				AddToBody("\n\r");
				AddToBody(condition);
				AddToBody("\n\r");
				AddToBody(stacktrace);
				lock(msg)
				{
					// Done under the buffer's lock so that two threads logging errors at once
					// cannot both take the single automatic report.
					reportDue = reportDue || autoReport;
					autoReport = false;
				}
			}
			// A report due from another thread goes with the next line logged on the main thread.
			if(reportDue && Thread.CurrentThread == mainThread)
			{
				reportDue = false;
				// The automatic report has an empty title and passes useAlert as false.
				Report(string.Empty, false);
			}
		}

		public void AddToTop(string str, bool isFront = true)
		{
			top.Enqueue(str);
		}

		public void AddToBody(string str)
		{
			lock(msg)
			{
				// Example: with 2000 entries queued, the oldest one is dropped before the new one
				// goes in, so the count stays at 2000.
				while(msg.Count >= count)
				{
					msg.Dequeue();
				}
				msg.Enqueue(str);
			}
		}

		public string GetMsgs()
		{
			StringBuilder sb = new StringBuilder(top.Count * 2 + msg.Count * 2);

			foreach (string item in top)
			{
				sb.Append(item);
				sb.Append("\n\r");
			}
			// Log lines may arrive from other threads while the buffer is read.
			lock(msg)
			{
				foreach (string item in msg)
				{
					sb.Append(item);
					sb.Append("\n\r");
				}
			}
			return sb.ToString();
		}

        /// <summary>
        /// 上报信息
        /// </summary>
        /// <param name="title"></param>
        /// <param name="useAlert">是否提示发送成功</param>
        public void Report(string title = "auto", bool useAlert = true)
		{
            this.useAlert = useAlert;

            UnityEngine.WWWForm form = new WWWForm();

            string serverid;
            string server;
            string playerName;
            string roleid;
            string username;
            System.DateTime updateTime;
            // Without player data, placeholder values and the local clock are used; otherwise the
            // fields come from Proxies.player and Proxies.conf, and the time from
            // Proxies.player.GetNow().
            if (Proxies.player.vo == null)
            {
                serverid = "0";
                server = "无";
                playerName = "无";
                roleid = "无";
                username = "无";
                updateTime = System.DateTime.Now;
            }
            else
            {
                string note = "平台:{0}\n\r服务器:{1}\n\r服务器id:{2}\n\r角色:{3}\n\rroleid:{4}\n\r版本:{5}";
                note = string.Format(note, Proxies.player.vo.plat, Proxies.player.vo.server, Proxies.conf.serverid, Proxies.player.vo.name,
                    Proxies.conf.roleid, "1.0.10 Version Code:" + 109);
                // Appended to the header, so it also appears in the description of every later
                // report.
                this.AddToTop(note, true);
                serverid = Proxies.conf.serverid;
                server = Proxies.player.vo.server;
                playerName = Proxies.player.vo.name;
                roleid = Proxies.conf.roleid;
                username = Proxies.conf.username;
                updateTime = Proxies.player.GetNow();
            }
			// The title goes between separator lines at the end of the header, before GetMsgs
			// reads the header for the description field.
			AddToTop("\n\r", true);
			AddToTop(title, true);
			AddToTop("\n\r", true);


			form.AddField("server_id", serverid);
			form.AddField("server_name", server);
			form.AddField("role_name", playerName);
			form.AddField("role_id", roleid);
			form.AddField("username", username);
			form.AddField("description", GetMsgs());

            //表上报时间完全由客户端控制，客户端需传此参数
			form.AddField("create_time", updateTime.ToString("yyyy-MM-dd HH:mm:ss"));

            // A null or empty plat is sent as a placeholder.
            if (string.IsNullOrEmpty(Proxies.conf.plat))
            {
                form.AddField("plat","无");
            }
            else
            {
            form.AddField("plat", Proxies.conf.plat);
            }

			// The notice shown after this is chosen by useAlert.
			loader = new Loader(URLData.Report, form);
            if (!useAlert)
            {
                Alert.ShowNotice(C.c("内部错误"));
            }
            else
            {
                Alert.ShowNotice(C.c("发送成功"));
            }
		}
	}
}
