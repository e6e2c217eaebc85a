/*
 * Keeps the captain-recruit (pub) counters and sends the watch, refresh, auto-refresh and hire
 * requests. Each handler checks the response with Errors.CheckOk and then copies the server's
 * counters into the public fields before calling refreshPubList with the new pub ids. Watch is the
 * only response that also sets captainMax and calls watchDone with the whole message. Both
 * callbacks are invoked without null checks, so the view must assign them before sending a
 * request.
 */
using framwork.cc;
using messages.down;
using System;
using System.Collections.Generic;

namespace captain.model
{
	public class HireModel:framework.mvc.Model
	{
		public Action<PubWatch> watchDone;
		public Action<List<int>> refreshPubList;

		public HireModel()
		{

		}

		/// <summary>
		/// 查看珍品堂
		/// </summary>
		public void PubWatch()
		{
			messages.up.PubWatch p = new messages.up.PubWatch();
			conn.Fetch(messages.CMD.PubWatch, ResultPubWatch, p);
		}

		/// <summary>
		/// These five counters are written only by the response handlers, and captainMax only by
		/// the watch response.
		/// </summary>
		public int pubnum;
		public int pubnumMax;
		public int pubnumTongbao;
		public int freeAddpubnum;
		public int captainMax;
		void ResultPubWatch(service.events.RecvEvent recv)
		{
			if (framework.service.Errors.CheckOk(recv))
			{
				var rd = recv.param as messages.down.PubWatch;
				pubnum = rd.pubnum;
				pubnumMax = rd.pubnumMax;
				pubnumTongbao = rd.pubnumTongbao;
				freeAddpubnum = rd.freeAddpubnum;
				captainMax = rd.captainMax;
				// The list is refreshed before watchDone, so the callback already sees the updated
				// list.
				refreshPubList(rd.pubid);
				watchDone(rd);
			}
		}

		/// <summary>
		/// 刷新
		/// </summary>
		public void RefreshPub()
		{
			messages.up.RefreshPub p = new messages.up.RefreshPub();
			conn.Fetch(messages.CMD.RefreshPub, ResultRefreshPub, p);
		}

		/// <summary>
		/// Sends the target quality and how many refreshes to run.
		/// </summary>
		public void AutoRefreshPub(int quality, int num)
		{
			messages.up.AutoRefreshPub p = new messages.up.AutoRefreshPub();
			p.quality = quality;
			p.count = num;
			conn.Fetch(messages.CMD.AutoRefreshPub, ResultAutoRefreshPub, p);
		}

		void ResultRefreshPub(service.events.RecvEvent recv)
		{
			if (framework.service.Errors.CheckOk(recv))
			{
				// Cost or reward from the manual refresh is shown as an award before the counters
				// are updated.
				var ad = managers.Proxies.player.UpdateAssets(recv.param);
				managers.Proxies.ani.ShowAward(ad);
				var rd = recv.param as messages.down.RefreshPub;
				pubnum = rd.pubnum;
				pubnumMax = rd.pubnumMax;
				pubnumTongbao = rd.pubnumTongbao;
				freeAddpubnum = rd.freeAddpubnum;
				refreshPubList(rd.pubid);
			}
		}

		void ResultAutoRefreshPub(service.events.RecvEvent recv)
		{
			if (framework.service.Errors.CheckOk(recv))
			{
				var ad = managers.Proxies.player.UpdateAssets(recv.param);
				var rd = recv.param as messages.down.AutoRefreshPub;
				pubnum = rd.pubnum;
				pubnumMax = rd.pubnumMax;
				pubnumTongbao = rd.pubnumTongbao;
				freeAddpubnum = rd.freeAddpubnum;
				refreshPubList(rd.pubid);

				// Lv2 panels are closed first, then a notice with the refresh count the server
				// reports, then the asset change.
				framework.gui.Panel.CloseLv(framework.gui.MonoWapper.LayerDistance.Lv2);
				ani.PropItem pi = new ani.PropItem();
				pi.type = ani.PropAniType.Type4;
				pi.intro =string.Format(C.c("自动刷新{0}次"), rd.count);
				managers.Proxies.ani.ShowPropAni(pi);
				managers.Proxies.ani.ShowAward(ad);

			}
		}

		/// <summary>
		/// 招募
		/// </summary>
		public void Hire(int pubid)
		{
			messages.up.Hire p = new messages.up.Hire();
			p.pubid = pubid;
			conn.Fetch(messages.CMD.Hire, ResultHire, p);
		}

		/// <summary>
		/// A hire only refreshes the pub list. The counters stay as they were.
		/// </summary>
		void ResultHire(service.events.RecvEvent recv)
		{
			if (framework.service.Errors.CheckOk(recv))
			{
				var ad = managers.Proxies.player.UpdateAssets(recv.param);
				managers.Proxies.ani.ShowAward(ad);
				var rd = recv.param as messages.down.Hire;
				refreshPubList(rd.pubid);
			}
		}
	}
}
