/*
 * Sends the treasure requests (transfer, choose, undo, end) through conn.Fetch, each with its own
 * result callback. Every callback does nothing unless Errors.CheckOk accepts the response.
 * Transfer, choose and undo results report the changed raw and chosen treasure lists through
 * UpdateTreasure. UpdateTreasure must be assigned before any of these responses arrive, because
 * invoking an unassigned delegate throws. The end result replaces the player's treasure lists and
 * then hands control to FubenEnd, either to its panel or straight to its dialog.
 */
using System;
using System.Collections.Generic;
using managers;
using messages.down;
using messages.up;
using service.events;
using framework.service;
using framework.mvc;
using messages;

namespace fuben.model
{
		public class FubenBootyModel : Model
		{
				/// <summary>
				/// The first argument is the updated raw treasure list and the second is the
				/// updated chosen list. The transfer result passes null for the second.
				/// </summary>
				public Action<List<Booty>, List<Booty>> UpdateTreasure;

				public FubenBootyModel()
				{

				}		
				
				/// <summary>
				/// Each id in idList is appended in order to the request's idlist; an empty list
				/// still sends a request.
				/// </summary>
				public void TreasureTransfer(List<int> idList)
				{
						var send = new messages.up.TreasureTransfer();

						for (int i = 0; i < idList.Count; i++)
						{
								var idx = idList[i];
								send.idlist.Add(idx);
						}
				
						conn.Fetch(CMD.TreasureTransfer, ResultTreasureTransfer, send);
				}

				void ResultTreasureTransfer(RecvEvent recv)
				{
						if (Errors.CheckOk(recv))
						{
								var param = recv.param as messages.down.TreasureTransfer;

								// The transfer result refreshes only the raw list. Its asset
								// changes are then applied to the player, and the value
								// UpdateAssets returns is passed to ShowAward.
								UpdateTreasure(param.updateRawTreasure, null);
							
								var av = Proxies.player.UpdateAssets(param);
									
								Proxies.ani.ShowAward(av);	
						}

				}

				/// <summary>
				/// The single-id overload and the list overload build the same request and share
				/// one result callback.
				/// </summary>
				public void TreasureChoose(int id)
				{
						var send = new messages.up.TreasureChoose();
						send.idlist.Add(id);
						conn.Fetch(CMD.TreasureChoose, ResultTreasureChoose, send);
				}

				public void TreasureChoose(List<int> idList)
				{
						var send = new messages.up.TreasureChoose();

						for (int i = 0; i < idList.Count; i++)
						{
								var idx = idList[i];
								send.idlist.Add(idx);
						}
				
						conn.Fetch(CMD.TreasureChoose, ResultTreasureChoose, send);
				}

				void ResultTreasureChoose(RecvEvent recv)
				{
						if (Errors.CheckOk(recv))
						{
								var param = recv.param as messages.down.TreasureChoose;
								UpdateTreasure(param.updateRawTreasure, param.updateTreasure);
						}
				}

				public void TreasureUndo(int id)
				{
						var send = new messages.up.TreasureUndo();
						send.id = id;
						conn.Fetch(CMD.TreasureUndo, ResultTreasureUndo, send);
				}

				void ResultTreasureUndo(RecvEvent recv)
				{
						if (Errors.CheckOk(recv))
						{
								var param = recv.param as messages.down.TreasureUndo;
								UpdateTreasure(param.updateRawTreasure, param.updateTreasure);
						}
				}

				public void TreasureEnd()
				{
						var send = new messages.up.TreasureEnd();
						conn.Fetch(CMD.TreasureEnd, ResultTreasureEnd, send);
				}

				void ResultTreasureEnd(RecvEvent recv)
				{
						if (Errors.CheckOk(recv))
						{
								var param = recv.param as messages.down.TreasureEnd;

								// Both player lists are cleared and refilled from the response, so
								// afterwards they hold exactly what the server sent.
								Proxies.player.vo.treasure.Clear();

								for (int i = 0; i < param.treasure.Count; i++)
								{
									var info = param.treasure[i];
									Proxies.player.vo.treasure.Add(info);
								}

								Proxies.player.vo.rawTreasure.Clear();

								for (int i = 0; i < param.rawTreasure.Count; i++)
								{
									var info = param.rawTreasure[i];
									Proxies.player.vo.rawTreasure.Add(info);
								}

								// For a newbie, the Lv1 panel layer is closed and the end dialog
								// runs with no result panel. Everyone else gets the FubenEnd
								// panel, which runs the same dialog when it closes.
								if (Proxies.player.IsNewbie())
								{
									framework.gui.Panel.CloseLv(framework.gui.MonoWapper.LayerDistance.Lv1);
									FubenEnd.FubenEndDialog(param.leftBoss);
								}
								else
								{
									FubenEnd.Show(param.fubenid, param.leftBoss, param.oldPassNum, param.passNum);
								}
						}
				}
		}
}
