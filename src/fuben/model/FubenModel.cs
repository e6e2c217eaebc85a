/*
 * Requests instance data from the server and passes each result to the caller through a delegate.
 * The FubenUI response is kept in fubenUI, and its two counters are copied onto the player before
 * resultUI is invoked. GetFubenData looks entries up in that stored response, so it needs a
 * FubenUI result to have arrived first. GoFuben applies asset changes and then changes the
 * player's zone.
 */
using System;
using managers;
using messages.down;
using messages.up;
using service.events;
using framework.service;
using utils;
using uihandler;
using framework.mvc;
using messages;
using System.Linq;
using framework.gui;
using framwork.cc;

namespace fuben.model
{
		public class FubenModel : Model
		{
				/// <summary>
				/// Invoked after a successful FubenUI response, once fubenUI and the player
				/// counters are updated; it must be assigned by then.
				/// </summary>
				public Action resultUI;
				public messages.down.FubenUI fubenUI;

				public Action<messages.down.FubenWatch> resultWatch;

				public FubenModel()
				{

				}

				public void FubenUI()
				{
						conn.Fetch(CMD.FubenUI, ResultFubenUI, new messages.up.FubenUI());
				}

				void ResultFubenUI(RecvEvent recv)
				{
						if (Errors.CheckOk(recv))
						{
								fubenUI = recv.param as messages.down.FubenUI;

								Proxies.player.vo.fbnum = fubenUI.fbnum;
								Proxies.player.vo.fbnumTongbao = fubenUI.fbnumTongbao;

								resultUI();
						}
				}

				internal messages.down.FubenUI.FubenInfo GetFubenData(int id)
				{
						// Linear search by fubenid. It returns null when no entry matches, which
						// FubenItem treats as a locked instance.
						return fubenUI.fubenlist.FirstOrDefault((info) => info.fubenid == id);
				}

				public void FubenWatch(int fubenid)
				{
						var send = new messages.up.FubenWatch();
						send.fubenid = fubenid;
						conn.Fetch(CMD.FubenWatch, ResultFubenWatch, send);
				}

				void ResultFubenWatch(RecvEvent recv)
				{
						if (Errors.CheckOk(recv))
						{
								resultWatch(recv.param as messages.down.FubenWatch);
						}
				}

				public void GoFuben(int fubenid)
				{
						var send = new messages.up.GoFuben();
						send.fubenid = fubenid;
						conn.Fetch(CMD.GoFuben, ResultGoFuben, send);
				}

				void ResultGoFuben(RecvEvent recv)
				{
						if (Errors.CheckOk(recv))
						{
								var param = recv.param as messages.down.GoFuben;

								// Assets are updated before the zone change, so they are already
								// current when the new zone is entered.
								Proxies.player.UpdateAssets(param);

								Proxies.player.ChangeZone(param.zone);
						}
				}
		}
}
