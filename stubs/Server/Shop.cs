// Stand-in for the game server: the shop, top-up and monthly card lists, VIP gifts and the first-recharge bonus.
using System;
using System.Collections.Generic;
using System.Linq;
using messages.down;
using ProtoBuf;

namespace Server
{
	public static partial class Game
	{
		/// <summary>
		/// A player's shop counts and claimed VIP gifts, beside PlayGame.
		/// </summary>
		class ShopState
		{
			public readonly ShopEnter shop = StandIn.data.Reply<ShopEnter>("shop", "ShopEnter");
			public readonly List<int> vipGifts = new List<int>();
		}

		static readonly Dictionary<PlayGame, ShopState> shopStates = new Dictionary<PlayGame, ShopState>();

		static ShopState ShopStateOf(PlayGame p)
		{
			ShopState s;
			if (!shopStates.TryGetValue(p, out s))
			{
				s = shopStates[p] = new ShopState();
			}
			return s;
		}

		static IExtensible OnShopEnter(Call c)
		{
			return ShopStateOf(c.player).shop;
		}

		/// <summary>
		/// Refusals with the client's codes: 20 no goods, 40 daily limit, 17/18/113 silver/gold/shells short.
		/// </summary>
		static IExtensible OnShopBuy(Call c)
		{
			messages.up.ShopBuy buy = c.Request<messages.up.ShopBuy>();
			ShopGoods goods = ShopStateOf(c.player).shop.goodslist.FirstOrDefault(g => g.id == buy.id);
			if (goods == null || buy.count <= 0)
			{
				c.status = goods == null ? 20 : 1;
				return null;
			}
			if (goods.num + buy.count > goods.max)
			{
				c.status = 40;
				return null;
			}
			// The discount as MallGoodsInfo shows it.
			int price = goods.proportion < 1 && goods.lefttime > 0 ? (int)Math.Ceiling(goods.price * goods.proportion) : goods.price;
			if (!ShopSpend(c.player, goods.currency, (long)price * buy.count))
			{
				c.status = goods.currency == 1 ? 17 : goods.currency == 4 ? 113 : 18;
				return null;
			}
			goods.num += buy.count;
			ShopBuy reply = new ShopBuy { updateGoods = goods };
			reply.updateItem.AddRange(ShopGive(c.player, goods.itemsn, buy.count));
			return reply;
		}

		/// <summary>
		/// Gold (currency 3) is tongbao plus feiqian, as the client shows it; feiqian goes first.
		/// </summary>
		static bool ShopSpend(PlayGame p, int currency, long cost)
		{
			switch (currency)
			{
				case 1:
					if (p.money < cost) return false;
					p.money -= cost;
					return true;
				case 3:
					if (p.tongbao + p.feiqian < cost) return false;
					long fromFeiqian = Math.Min(p.feiqian, cost);
					p.feiqian -= fromFeiqian;
					p.tongbao -= cost - fromFeiqian;
					return true;
				case 4:
					if (p.shell < cost) return false;
					p.shell -= cost;
					return true;
			}
			return false;
		}

		/// <summary>
		/// Items into the depot: an overlapping item joins its stack, any other takes a stock slot each.
		/// Returns the changed stacks with their new counts.
		/// </summary>
		static List<UpdateItem> ShopGive(PlayGame p, int itemsn, int count)
		{
			List<UpdateItem> changed = new List<UpdateItem>();
			protobufdata.Param.Item row = StandIn.data.param.item.First(i => i.id == itemsn);
			UpdateItem stack = row.overlap ? p.itemlist.FirstOrDefault(i => i.itemsn == itemsn) : null;
			if (stack != null)
			{
				stack.count += count;
				changed.Add(stack);
				return changed;
			}
			for (int n = row.overlap ? 1 : count; n > 0; n--)
			{
				stack = new UpdateItem { stockId = p.itemlist.Select(i => i.stockId).DefaultIfEmpty(0).Max() + 1, itemsn = itemsn, count = row.overlap ? count : 1 };
				p.itemlist.Add(stack);
				changed.Add(stack);
			}
			return changed;
		}

		/// <summary>
		/// Billing is unpaid, so nothing was ever bought: every limit is unused.
		/// </summary>
		static IExtensible OnPurchaseUI(Call c)
		{
			return StandIn.data.Reply<PurchaseUI>("shop", "PurchaseUI");
		}

		static IExtensible OnPurchaseCardUI(Call c)
		{
			return StandIn.data.Reply<PurchaseCardUI>("shop", "PurchaseCardUI");
		}

		/// <summary>
		/// The levels whose gift was claimed.
		/// </summary>
		static IExtensible OnVipUI(Call c)
		{
			VipUI reply = new VipUI();
			reply.vipList.AddRange(ShopStateOf(c.player).vipGifts);
			return reply;
		}

		/// <summary>
		/// A reached level's items (Param.Vip.item), once: 106 no gift, 107 claimed.
		/// </summary>
		static IExtensible OnGetVipGift(Call c)
		{
			int level = c.Request<messages.up.GetVipGift>().level;
			protobufdata.Param.Vip vip = StandIn.data.param.vip.FirstOrDefault(v => v.level == level);
			List<int> claimed = ShopStateOf(c.player).vipGifts;
			if (vip == null || level > c.player.vipLevel || claimed.Contains(level))
			{
				c.status = vip != null && claimed.Contains(level) ? 107 : 106;
				return null;
			}
			claimed.Add(level);
			GetVipGift reply = new GetVipGift { level = level };
			foreach (protobufdata.Param.ItemCount item in vip.item)
			{
				reply.updateItem.AddRange(ShopGive(c.player, item.itemsn, item.count));
			}
			return reply;
		}

		static IExtensible OnFirstRechargeUI(Call c)
		{
			FirstRechargeUI reply = StandIn.data.Reply<FirstRechargeUI>("shop", "FirstRechargeUI");
			reply.firstRecharge = c.player.firstRecharge;
			return reply;
		}

		/// <summary>
		/// The bonus waits at firstRecharge 2 (set by a confirmed purchase) and is claimed once (3).
		/// </summary>
		static IExtensible OnGetFirstRecharge(Call c)
		{
			if (c.player.firstRecharge != 2)
			{
				c.status = c.player.firstRecharge == 3 ? 107 : 106;
				return null;
			}
			c.player.firstRecharge = 3;
			GetFirstRecharge reply = new GetFirstRecharge { firstRecharge = 3 };
			foreach (IdNum item in StandIn.data.Reply<FirstRechargeUI>("shop", "FirstRechargeUI").itemlist)
			{
				reply.updateItem.AddRange(ShopGive(c.player, item.id, item.num));
			}
			return reply;
		}
	}
}
