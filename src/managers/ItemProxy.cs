/*
 * Keeps the current role's item list and a stockId-keyed dictionary over the same entries. It
 * answers lookups by sn, type and stock id, and merges server item updates into both collections.
 * UpdateItems turns each incoming entry into an add, a removal or an in-place replacement, returns
 * the gains and losses as AwardItemVO values, and dispatches ItemEvent notices after the whole
 * batch. UseDepot, Recycle and BuyDirect each send a request through conn.Fetch. Their reply
 * handlers apply the returned assets via Proxies.player.UpdateAssets and show them, and the first
 * two then run a one-shot callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using framework.mvc;
using framework.utils;
using framework.service;
using service.events;
using messages;
using messages.down;
using managers.vo;
using managers.events;
using com.jallevia.events;
namespace managers
{
	public class ItemProxy:Model
	{
		/// <summary>
		/// Shared with itemidDict: each entry here is also stored under its stockId, and
		/// UpdateItems keeps the two in step.
		/// </summary>
		public List<UpdateItem> itemList;//当前角色的道具列表
		/// <summary>
		/// Only one callback is held, so a second UseDepot before the reply replaces the first; a
		/// failed reply leaves it in place.
		/// </summary>
		private Action useDone;
		private Action recycleDone;
		private Dictionary<int, UpdateItem> itemidDict = new Dictionary<int, UpdateItem>();
		public ItemProxy()
		{

		}

		public void Init(List<UpdateItem> itemlist)
		{
			// The caller's list itself is kept, not a copy, so later adds and removals in
			// UpdateItems change that same list.
			itemList = itemlist;
			foreach (UpdateItem item in itemList)
			{
				// If two entries share a stockId, the dictionary keeps the later one while the
				// list holds both.
				itemidDict[item.stockId] = item;
			}
		}

		//获取指定sn的道具（用于开启战利品箱子的时候）
		public List<UpdateItem> GetItemsBySn(int sn)
		{
			// Linear scan in list order; the result is a new list, empty when no item has that sn.
			List<UpdateItem> newItems = new List<UpdateItem>();
			for (int i = 0; i < itemList.Count; i++)
			{
				UpdateItem item = itemList[i];
				if(item.itemsn == sn)
					newItems.Add(item);
			}

			return newItems;
		}

		/// <summary>
		/// 获取指定类型的道具
		/// </summary>
		/// <param name="type"></param>
		/// <param name="hasShip">是否包含船只所有道具</param>
		/// <returns></returns>
		public List<UpdateItem> GetItemByType(int type,bool hasShip =false)
		{
			if(hasShip)
			{
				return itemList.Where(item => item.data.type == type).ToList();
			} else
			{
				// Without hasShip, entries with a nonzero shipid are left out.
				return itemList.Where(item => item.data.type == type && item.shipid==0).ToList();
			}
		
		}

		/// <summary>
		/// 根据道具sn获取道具
		/// </summary>
		public UpdateItem GetItemBySn(int sn)
		{
			// Reads the list through Proxies.item rather than this instance and returns the first
			// match in list order, or the default value when none has that sn.
			return Proxies.item.itemList.FirstOrDefault(item => item.itemsn == sn);
		}


		public UpdateItem GetItemByStock(int itemid)
		{
			// A linear scan of the list, not a dictionary lookup, with the same first-match and
			// default rules.
			return Proxies.item.itemList.FirstOrDefault(item => item.stockId == itemid);
		}


		/// <summary>
		/// 更新道具数据（更新玩家拥有的基本道具，和船只里面的道具）
		/// </summary>
		public List<AwardItemVO> UpdateItems(List<messages.down.UpdateItem> updateItems)
		{
			List<AwardItemVO> awardItems = new List<AwardItemVO>();

			// These lists are created only when first needed, so a null list below means that kind
			// of change never happened in this batch.
			List<messages.down.UpdateItem> removeItems = null;
			List<messages.down.UpdateItem> addItems = null;
			List<messages.down.UpdateItem> newAddItems = null;
			// Example: a stored count of 5 and an incoming 8 give an award of 3 with false and an
			// entry in addItems; an incoming 2 gives an award of 3 with true; an incoming 0
			// removes the entry and awards the old 5 with true.
			foreach(messages.down.UpdateItem item in updateItems)
			{
				//新增加了物品
				if(!itemidDict.ContainsKey(item.stockId))
				{
					// A stockId not yet known is added whatever its count, and its full count is
					// reported as a gain.
					if(newAddItems == null) newAddItems = new List<messages.down.UpdateItem>();
					itemidDict[item.stockId] = item;
					this.itemList.Add(item);
					awardItems.Add(new AwardItemVO(item, item.count,false));
					newAddItems.Add(item);
				}
				else
				{
					//删除数量为0的道具
					if(item.count <= 0)
					{
						if(removeItems == null) removeItems = new List<messages.down.UpdateItem>();
						messages.down.UpdateItem cItem = itemidDict[item.stockId];
						// The incoming entry, not the stored one, goes into the removal event.
						removeItems.Add(item);

						itemidDict.Remove(item.stockId);
						this.itemList.Remove(cItem);

						// Uses the old stored count, since the incoming count is 0 or less.
						awardItems.Add(new AwardItemVO(item, cItem.count,true));
					}
					else
					{
						messages.down.UpdateItem cItem = itemidDict[item.stockId];
						itemidDict[item.stockId] = item;
						// Replacing at the same index keeps the entry at its old position in the
						// list.
						int index = this.itemList.IndexOf(cItem);
						this.itemList.RemoveAt(index);
						this.itemList.Insert(index, item);

						// Equal counts still replace the stored entry but report nothing.
						if(item.count > cItem.count)
						{
							if(addItems == null) addItems = new List<messages.down.UpdateItem>();
							addItems.Add(item);
							awardItems.Add(new AwardItemVO(item, item.count - cItem.count, false));
						}
						else if(item.count < cItem.count)
						{
							// Decreases are reported as awards with true but get no ItemEvent of
							// their own; only removals do.
							awardItems.Add(new AwardItemVO(item, cItem.count - item.count,true));
						}
					}
				}
			}

			// Events go out in this order: increases of existing items, brand-new items flagged
			// isNewAdd, removals, then the general change event.
			if(addItems != null && addItems.Count > 0)
			{
				ItemEvent e = new ItemEvent("仓库道具增加");
				e.item = addItems;
				base.DispatchEvent(e);
			}

			if(newAddItems != null && newAddItems.Count>0)
			{
				ItemEvent e = new ItemEvent("仓库道具增加");
				e.isNewAdd = true;
				e.item = newAddItems;
				base.DispatchEvent(e);
			}

			if(removeItems != null && removeItems.Count > 0)
			{
				ItemEvent e = new ItemEvent("仓库道具减少");
				e.item = removeItems;
				base.DispatchEvent(e);
			}

			// Sent for any non-empty batch, even if every entry matched its stored count.
			if(updateItems.Count>0)
			{
				base.DispatchEvent(new ItemEvent("仓库道具改变"));
			}
			return awardItems;
		}

		public void UseDepot(messages.down.UpdateItem item, Action doneFunc = null)
		{
			// Items whose data.is_usable is false are ignored with no request and no callback.
			if (!item.data.is_usable) return;
			useDone = doneFunc;
			messages.up.UseDepot msg = new messages.up.UseDepot();
			msg.stockId = item.stockId;
			conn.Fetch(CMD.UseDepot, ResultUseDepot, msg);
		}

		private void ResultUseDepot(RecvEvent obj)
		{
			// On failure nothing is applied and useDone is neither run nor cleared.
			if(Errors.CheckOk(obj, true))
			{
				managers.vo.AwardVo vo = Proxies.player.UpdateAssets(obj.param);
				Proxies.ani.ShowAward(vo);
				if(useDone != null)
				{
					// Cleared after running so a later reply cannot fire it again.
					useDone.Invoke();
					useDone = null;
				}
			}
		}


		public void Recycle(messages.down.UpdateItem item, int num, Action doneFunc = null)
		{
			// num is sent as given, and the request carries just this one stock entry.
			if (!item.data.is_recycle) return;
			recycleDone = doneFunc;
			messages.up.IdNum i1 = new messages.up.IdNum();
			i1.id = item.stockId;
			i1.num = num;
			messages.up.Recycle msg = new messages.up.Recycle();
			msg.stocklist.Add(i1);
			conn.Fetch(CMD.Recycle, ResultRecycle, msg);
		}

		private void ResultRecycle(RecvEvent obj)
		{
			if (Errors.CheckOk(obj, true))
			{
				managers.vo.AwardVo vo = Proxies.player.UpdateAssets(obj.param);
				Proxies.ani.ShowAward(vo);
				if (recycleDone != null)
				{
					recycleDone.Invoke();
					recycleDone = null;
				}
			}
		}

		/// <summary>
		/// Sends a single sn and count pair; no callback is kept, and the reply only updates and
		/// shows assets.
		/// </summary>
		public void BuyDirect(int sn, int count)
		{
			messages.up.BuyDirect msg = new messages.up.BuyDirect();
			messages.up.IdNum id = new messages.up.IdNum();
			id.id = sn;
			id.num = count;
			msg.itemlist.Add(id);
			conn.Fetch(CMD.BuyDirect, ResultBuyDirect, msg);
		}

		private void ResultBuyDirect(RecvEvent recv)
		{

			if (Errors.CheckOk(recv, true))
			{
				managers.vo.AwardVo vo = Proxies.player.UpdateAssets(recv.param);
				Proxies.ani.ShowAward(vo);
			}
		}

	}
}
