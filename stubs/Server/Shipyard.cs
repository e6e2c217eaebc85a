// Stand-in for the game server: the shipyard, the tavern, the captains, strengthening and the warehouse.
using System;
using System.Collections.Generic;
using System.Linq;
using messages.down;
using ProtoBuf;
using Param = protobufdata.Param;

namespace Server
{
	public static partial class Game
	{
		/// <summary>
		/// Lookups and stock keeping these handlers share.
		/// </summary>
		static class Yard
		{
			public static readonly Random random = new Random();

			public static Param.Item Item(int itemsn)
			{
				return StandIn.data.param.item.FirstOrDefault(i => i.id == itemsn);
			}

			public static Param.Ship Ship(int id)
			{
				return StandIn.data.param.ship.FirstOrDefault(s => s.id == id);
			}

			public static Param.Vip Vip(PlayGame p)
			{
				return StandIn.data.param.vip.FirstOrDefault(v => v.level == p.vipLevel) ?? new Param.Vip();
			}

			public static Param.Level Level(int level)
			{
				return StandIn.data.param.level.FirstOrDefault(l => l.level == level) ?? new Param.Level();
			}

			public static int Variable(string name)
			{
				Param.Variable v = StandIn.data.param.variable.FirstOrDefault(x => x.name == name);
				return v == null ? 0 : (int)v.value;
			}

			public static CaptainInfo Captain(PlayGame p, int captainid)
			{
				return p.captainlist.FirstOrDefault(x => x.captainid == captainid);
			}

			public static UpdateItem Stock(PlayGame p, int stockId)
			{
				return p.itemlist.FirstOrDefault(i => i.stockId == stockId);
			}

			/// <summary>
			/// Gold is tongbao plus feiqian, as the client shows it; feiqian goes first.
			/// </summary>
			public static bool CanPay(PlayGame p, long money, long gold)
			{
				return p.money >= money && p.tongbao + p.feiqian >= gold;
			}

			public static void Pay(PlayGame p, long money, long gold)
			{
				p.money -= money;
				long fromFeiqian = Math.Min(p.feiqian, gold);
				p.feiqian -= fromFeiqian;
				p.tongbao -= gold - fromFeiqian;
			}

			/// <summary>
			/// Refuses with 17 (silver) or 18 (gold) when short, else pays.
			/// </summary>
			public static bool Pay(Call c, long money, long gold)
			{
				if (c.player.money < money) c.status = 17;
				else if (c.player.tongbao + c.player.feiqian < gold) c.status = 18;
				else Pay(c.player, money, gold);
				return c.status == 0;
			}

			/// <summary>
			/// Takes num from the stock; an emptied stock leaves the depot and is reported with count 0.
			/// </summary>
			public static void Take(PlayGame p, UpdateItem stock, int num, List<UpdateItem> changed)
			{
				stock.count -= num;
				if (stock.count <= 0)
				{
					stock.count = 0;
					p.itemlist.Remove(stock);
				}
				if (!changed.Contains(stock)) changed.Add(stock);
			}

			/// <summary>
			/// An overlapping item joins its stack; any other takes a new stock each.
			/// </summary>
			public static void Give(PlayGame p, int itemsn, int count, List<UpdateItem> changed)
			{
				Param.Item row = Item(itemsn);
				UpdateItem stack = row.overlap ? p.itemlist.FirstOrDefault(i => i.itemsn == itemsn && i.shipid == 0) : null;
				if (stack != null)
				{
					stack.count += count;
					if (!changed.Contains(stack)) changed.Add(stack);
					return;
				}
				for (int n = row.overlap ? 1 : count; n > 0; n--)
				{
					stack = new UpdateItem { stockId = p.itemlist.Select(i => i.stockId).DefaultIfEmpty(0).Max() + 1, itemsn = itemsn, count = row.overlap ? count : 1 };
					p.itemlist.Add(stack);
					changed.Add(stack);
				}
			}

			/// <summary>
			/// Distinct ships built, of those the shipyard can make.
			/// </summary>
			public static List<int> History(PlayGame p)
			{
				return p.shiplist.Select(s => s.id).Distinct().Where(id => StandIn.data.param.compose.Any(x => x.id == id)).OrderBy(id => id).ToList();
			}

			public static int Progress(PlayGame p)
			{
				int all = StandIn.data.param.compose.Count;
				return all == 0 ? 0 : History(p).Count * 100 / all;
			}

			/// <summary>
			/// Tongbao to bring a ship to levelMax, priced as the hang speed-up the client shows.
			/// </summary>
			public static int UpPrice(PlayGame p, ShipDetail ship, int levelMax)
			{
				int needExp = -ship.exp;
				for (int lv = ship.level; lv < levelMax; lv++) needExp += Level(lv).exp;
				int hangExp = Level(p.roleLevel).kill_exp * (100 + Vip(p).hang_exp) / 100;
				return hangExp <= 0 ? 0 : (int)Math.Ceiling((double)needExp / hangExp) * Variable("cost_time");
			}

			public static CaptainInfo Copy(CaptainInfo captain, bool withDetail)
			{
				CaptainInfo copy = Serializer.DeepClone(captain);
				if (!withDetail) copy.upgradeDetail.Clear();
				return copy;
			}

			/// <summary>
			/// A level gained: quality-many stats excited, all of one kind when directed (1 durability,
			/// 2 attack, 3 defence, 4 rate of fire).
			/// </summary>
			public static CaptainInfo.UpgradeDetail LevelUp(CaptainInfo captain, int type)
			{
				CaptainInfo.UpgradeDetail detail = new CaptainInfo.UpgradeDetail { level = captain.level + 1 };
				for (int i = 0; i < Math.Max(1, captain.quality); i++)
				{
					CaptainInfo.UpgradeData data = new CaptainInfo.UpgradeData { type = type != 0 ? type : random.Next(1, 5) };
					data.add = data.type == 1 ? 10 : data.type == 4 ? 1 : 2;
					detail.detail.Add(data);
					Add(captain, data, 1);
				}
				captain.level++;
				captain.upgradeDetail.Add(detail);
				return detail;
			}

			public static void Add(CaptainInfo captain, CaptainInfo.UpgradeData data, int sign)
			{
				if (data.type == 1) captain.lifeAdd += sign * data.add;
				else if (data.type == 2) captain.attackAdd += sign * data.add;
				else if (data.type == 3) captain.defenseAdd += sign * data.add;
				else if (data.type == 4) captain.aSpdAdd += sign * data.add;
			}

			/// <summary>
			/// A level may not take the captain past the trade level + 3.
			/// </summary>
			public static CaptainInfo Upgradable(Call c, int captainid)
			{
				CaptainInfo captain = Captain(c.player, captainid);
				if (captain == null) c.status = 43;
				else if (captain.level + 1 > c.player.roleLevel + 3) c.status = 47;
				return c.status == 0 ? captain : null;
			}

			public static List<int> Offers()
			{
				List<Param.Commando> all = StandIn.data.param.commando;
				return Enumerable.Range(0, 3).Select(i => all[random.Next(all.Count)].id).ToList();
			}

			/// <summary>
			/// A refresh is free while free ones are left, else it costs pubnumTongbao (or the auto
			/// refresh price); false when it cannot be paid.
			/// </summary>
			public static bool Refresh(PlayGame p, int price)
			{
				if (p.pubnum > 0) p.pubnum--;
				else if (p.freeAddpubnum > 0) p.freeAddpubnum--;
				else if (CanPay(p, 0, price)) Pay(p, 0, price);
				else return false;
				p.pubid.Clear();
				p.pubid.AddRange(Offers());
				return true;
			}
		}

		/// <summary>
		/// What the players did, newest first: builds (Fsa doc 6: who built how many of a ship) and
		/// hires in the tavern (doc 10: who hired which captain).
		/// </summary>
		static readonly List<Fsa> builds = new List<Fsa>();
		static readonly List<Fsa> hires = new List<Fsa>();

		/// <summary>
		/// The tree as this player has come through it, and the race of all players to build every ship.
		/// </summary>
		static IExtensible OnUpgradeTree(Call c)
		{
			UpgradeTree reply = new UpgradeTree();
			reply.historylist.AddRange(Yard.History(c.player));
			reply.lastGrade = c.player.shiplist.Select(s => Yard.Ship(s.id)).Where(s => s != null).Select(s => s.grade).DefaultIfEmpty(0).Max();
			List<PlayGame> all = players.Values.ToList();
			foreach (Param.Ship ship in StandIn.data.param.ship)
			{
				PlayGame first = all.FirstOrDefault(p => p.shiplist.Any(s => s.id == ship.id));
				if (first != null)
				{
					reply.ownerlist.Add(new UpgradeTree.Owner { id = ship.id, name = first.name, server = first.server, campid = first.campid });
				}
			}
			List<PlayGame> ranked = all.OrderByDescending(Yard.Progress).ToList();
			foreach (PlayGame p in ranked)
			{
				reply.ranklist.Add(new UpgradeTree.RankInfo { name = p.name, server = p.server, progress = Yard.Progress(p) });
			}
			reply.rank = ranked.IndexOf(c.player) + 1;
			PlayGame king = ranked.FirstOrDefault(p => Yard.Progress(p) >= 100);
			if (king != null)
			{
				reply.seaking = new UpgradeTree.Seaking { name = king.name, server = king.server, resid = king.resid };
			}
			return reply;
		}

		/// <summary>
		/// Who owns this ship, and its latest builds.
		/// </summary>
		static IExtensible OnBoatyard(Call c)
		{
			int id = c.Request<messages.up.Boatyard>().id;
			Boatyard reply = new Boatyard();
			foreach (PlayGame p in players.Values.Where(p => p.shiplist.Any(s => s.id == id)))
			{
				reply.ownerlist.Add(new Boatyard.Owner { name = p.name, server = p.server, campid = p.campid });
			}
			reply.num = reply.ownerlist.Count;
			reply.text.AddRange(builds.Where(f => f.id == id).Take(10));
			return reply;
		}

		/// <summary>
		/// Builds count ships from silver, the material items and two master ships each. What is short
		/// (silver, items, master ships' levels) is made up in gold at the prices the cost panel shows.
		/// </summary>
		static IExtensible OnCompose(Call c)
		{
			messages.up.Compose up = c.Request<messages.up.Compose>();
			PlayGame p = c.player;
			Param.Compose compose = StandIn.data.param.compose.FirstOrDefault(x => x.id == up.id);
			Param.Ship ship = Yard.Ship(up.id);
			int count = Math.Max(1, up.count);
			if (compose == null || ship == null)
			{
				c.status = 33;
				return null;
			}
			if (p.roleLevel < compose.require_level)
			{
				c.status = 34;
				return null;
			}
			if (p.shiplist.Count(s => s.id == ship.id) + count > ship.compose_max)
			{
				c.status = 35;
				return null;
			}
			Param.Ship master = Yard.Ship(compose.shipsn);
			List<ShipDetail> masters = up.shiplist.Select(id => p.shiplist.FirstOrDefault(s => s.shipid == id)).Where(s => s != null && master != null && s.id == master.id).Distinct().ToList();
			if (master != null && masters.Count < count * 2)
			{
				c.status = 36;
				return null;
			}

			long money = (compose.price - (long)Math.Round(Yard.Vip(p).compose / 100.0 * compose.price)) * count;
			long gold = 0;
			if (money > p.money)
			{
				gold += (long)Math.Ceiling((double)(money - p.money) / Yard.Variable("tongbao_money"));
				money = p.money;
			}
			List<KeyValuePair<UpdateItem, int>> takes = new List<KeyValuePair<UpdateItem, int>>();
			foreach (Param.ItemCount material in compose.material)
			{
				int need = material.count * count;
				foreach (messages.up.IdNum idNum in up.stocklist)
				{
					UpdateItem stock = Yard.Stock(p, idNum.id);
					if (stock == null || stock.itemsn != material.itemsn || need <= 0) continue;
					int take = Math.Min(need, Math.Min(idNum.num, stock.count));
					takes.Add(new KeyValuePair<UpdateItem, int>(stock, take));
					need -= take;
				}
				gold += (long)Math.Max(0, need) * Yard.Item(material.itemsn).price_tongbao;
			}
			foreach (ShipDetail s in masters)
			{
				if (s.level < master.level_max) gold += Yard.UpPrice(p, s, master.level_max);
			}
			if (!Yard.CanPay(p, money, gold))
			{
				c.status = 18;
				return null;
			}
			Yard.Pay(p, money, gold);

			Compose reply = new Compose();
			foreach (KeyValuePair<UpdateItem, int> take in takes)
			{
				Yard.Take(p, take.Key, take.Value, reply.updateItem);
			}
			List<int> slots = new List<int>();
			foreach (ShipDetail s in masters)
			{
				p.shiplist.Remove(s);
				reply.removeShiplist.Add(s.shipid);
				slots.Add(p.masterList.IndexOf(s.shipid));
				if (s.captain != 0)
				{
					CaptainInfo captain = Yard.Captain(p, s.captain);
					if (captain != null) captain.shipid = 0;
					reply.idleCaptainlist.Add(s.captain);
				}
				foreach (UpdateItem equip in p.itemlist.Where(i => i.shipid == s.shipid))
				{
					equip.shipid = 0;
					reply.idleEquiplist.Add(equip.stockId);
				}
			}
			for (int n = 0; n < count; n++)
			{
				ShipDetail built = new ShipDetail {
					shipid = p.shiplist.Select(s => s.shipid).DefaultIfEmpty(0).Max() + 1, id = ship.id, level = Math.Max(1, ship.level),
					life = ship.lifemax, lifemax = ship.lifemax, volume = ship.volume, power = ship.lifemax / 10 + ship.attack + ship.defense
				};
				p.shiplist.Add(built);
				reply.newShiplist.Add(built);
			}
			// A deployed master ship's place in the fleet goes to a new ship.
			int next = 0;
			foreach (int slot in slots.Where(i => i >= 0).OrderBy(i => i))
			{
				p.masterList[slot] = next < reply.newShiplist.Count ? reply.newShiplist[next++].shipid : 0;
			}
			p.masterList.RemoveAll(id => id == 0);
			reply.masterList.AddRange(p.masterList);
			if (p.isSeaking == 0 && Yard.Progress(p) >= 100) p.isSeaking = 1;
			builds.Insert(0, new Fsa { doc = 6, rolename = p.name, id = ship.id, num = count });
			return reply;
		}

		/// <summary>
		/// The captains on offer, and the latest hires.
		/// </summary>
		static IExtensible OnPubWatch(Call c)
		{
			PubWatch reply = new PubWatch();
			reply.pubid.AddRange(c.player.pubid);
			reply.text.AddRange(hires.Take(10));
			return reply;
		}

		/// <summary>
		/// A fresh set of captains on offer.
		/// </summary>
		static IExtensible OnRefreshPub(Call c)
		{
			if (!Yard.Refresh(c.player, c.player.pubnumTongbao))
			{
				c.status = 18;
				return null;
			}
			RefreshPub reply = new RefreshPub();
			reply.pubid.AddRange(c.player.pubid);
			return reply;
		}

		/// <summary>
		/// Refreshes up to count times, stopping once a captain of the quality asked for is on offer.
		/// </summary>
		static IExtensible OnAutoRefreshPub(Call c)
		{
			messages.up.AutoRefreshPub up = c.Request<messages.up.AutoRefreshPub>();
			PlayGame p = c.player;
			int done = 0;
			while (done < up.count && Yard.Refresh(p, Yard.Variable("pub_num_cost")))
			{
				done++;
				if (up.quality > 0 && p.pubid.Any(id => StandIn.data.param.commando.First(x => x.id == id).quality >= up.quality)) break;
			}
			if (done == 0 && up.count > 0)
			{
				c.status = 18;
				return null;
			}
			AutoRefreshPub reply = new AutoRefreshPub { count = done };
			reply.pubid.AddRange(p.pubid);
			return reply;
		}

		/// <summary>
		/// The captain on offer joins the crew, paid in its currency (1 silver, 3 gold, 4 shells).
		/// </summary>
		static IExtensible OnHire(Call c)
		{
			int pubid = c.Request<messages.up.Hire>().pubid;
			PlayGame p = c.player;
			Param.Commando com = p.pubid.Contains(pubid) ? StandIn.data.param.commando.FirstOrDefault(x => x.id == pubid) : null;
			if (com == null)
			{
				c.status = 1;
				return null;
			}
			if (p.captainlist.Count >= p.captainMax)
			{
				c.status = 44;
				return null;
			}
			if (com.currency == 4)
			{
				if (p.shell < com.cost)
				{
					c.status = 113;
					return null;
				}
				p.shell -= com.cost;
			}
			else if (!Yard.Pay(c, com.currency == 1 ? com.cost : 0, com.currency == 3 ? com.cost : 0))
			{
				return null;
			}
			CaptainInfo captain = new CaptainInfo {
				captainid = p.captainlist.Select(x => x.captainid).DefaultIfEmpty(0).Max() + 1, id = com.id, name = com.name, resid = com.resid,
				level = 1, quality = com.quality, capacity = com.capacity,
				lifeAdd = com.life_add, attackAdd = com.attack_add, defenseAdd = com.defense_add, aSpdAdd = com.a_spd_add
			};
			captain.kungfulist.AddRange(com.kungfulist);
			p.captainlist.Add(captain);
			p.pubid.Remove(pubid);
			hires.Insert(0, new Fsa { doc = 10, rolename = p.name, id = com.id, quality = com.quality });
			Hired(c);
			Hire reply = new Hire { newCaptain = Yard.Copy(captain, true) };
			reply.pubid.AddRange(p.pubid);
			return reply;
		}

		/// <summary>
		/// The player's own captain (capacity 1) stays.
		/// </summary>
		static IExtensible OnFire(Call c)
		{
			PlayGame p = c.player;
			CaptainInfo captain = Yard.Captain(p, c.Request<messages.up.Fire>().captainid);
			if (captain == null)
			{
				c.status = 43;
				return null;
			}
			if (captain.capacity == 1)
			{
				c.status = 45;
				return null;
			}
			foreach (ShipDetail ship in p.shiplist.Where(s => s.captain == captain.captainid))
			{
				ship.captain = 0;
				ship.captainDetail = null;
			}
			p.captainlist.Remove(captain);
			return null;
		}

		static IExtensible OnCaptainUpgrade(Call c)
		{
			CaptainInfo captain = Yard.Upgradable(c, c.Request<messages.up.CaptainUpgrade>().captainid);
			if (captain == null || !Yard.Pay(c, 0, Yard.Level(captain.level).captain_upgrade)) return null;
			CaptainInfo.UpgradeDetail detail = Yard.LevelUp(captain, 0);
			CaptainUpgrade reply = new CaptainUpgrade { updateCaptain = Yard.Copy(captain, false) };
			reply.updateCaptain.upgradeDetail.Add(detail);
			return reply;
		}

		/// <summary>
		/// A directed level-up; its price rises with the number of directed level-ups done.
		/// </summary>
		static IExtensible OnCaptainExcite(Call c)
		{
			messages.up.CaptainExcite up = c.Request<messages.up.CaptainExcite>();
			CaptainInfo captain = Yard.Upgradable(c, up.captainid);
			if (captain == null) return null;
			Param.Excite excite = StandIn.data.param.excite.FirstOrDefault(e => e.num[0] <= captain.exciteNum && captain.exciteNum <= e.num[1]);
			if (up.type < 1 || up.type > 4 || excite == null)
			{
				c.status = 1;
				return null;
			}
			if (!Yard.Pay(c, 0, excite.cost)) return null;
			captain.exciteNum++;
			CaptainInfo.UpgradeDetail detail = Yard.LevelUp(captain, up.type);
			CaptainExcite reply = new CaptainExcite { updateCaptain = Yard.Copy(captain, false) };
			reply.updateCaptain.upgradeDetail.Add(detail);
			return reply;
		}

		/// <summary>
		/// Takes back the last level and what it excited; a retrain card (item type 44) pays, else gold.
		/// </summary>
		static IExtensible OnCaptainDemote(Call c)
		{
			PlayGame p = c.player;
			CaptainInfo captain = Yard.Captain(p, c.Request<messages.up.CaptainDemote>().captainid);
			if (captain == null)
			{
				c.status = 43;
				return null;
			}
			if (captain.level <= 1)
			{
				c.status = 46;
				return null;
			}
			CaptainDemote reply = new CaptainDemote();
			UpdateItem card = p.itemlist.FirstOrDefault(i => i.shipid == 0 && Yard.Item(i.itemsn) != null && Yard.Item(i.itemsn).type == 44);
			if (card != null) Yard.Take(p, card, 1, reply.updateItem);
			else if (!Yard.Pay(c, 0, Yard.Variable("demote"))) return null;
			CaptainInfo.UpgradeDetail last = captain.upgradeDetail.FirstOrDefault(d => d.level == captain.level);
			if (last != null)
			{
				foreach (CaptainInfo.UpgradeData data in last.detail) Yard.Add(captain, data, -1);
				captain.upgradeDetail.Remove(last);
			}
			captain.level--;
			reply.updateCaptain = Yard.Copy(captain, false);
			return reply;
		}

		static IExtensible OnCaptainExciteDetail(Call c)
		{
			CaptainInfo captain = Yard.Captain(c.player, c.Request<messages.up.CaptainExciteDetail>().captainid);
			if (captain == null)
			{
				c.status = 43;
				return null;
			}
			return new CaptainExciteDetail { updateCaptain = Yard.Copy(captain, true) };
		}

		/// <summary>
		/// One quality step up for silver and the materials of the quality's row; the level goes back to 1.
		/// </summary>
		static IExtensible OnUpStar(Call c)
		{
			messages.up.UpStar up = c.Request<messages.up.UpStar>();
			PlayGame p = c.player;
			CaptainInfo captain = Yard.Captain(p, up.captainid);
			Param.Upstar star = captain == null ? null : StandIn.data.param.upstar.FirstOrDefault(s => s.quality == captain.quality);
			if (captain == null || captain.quality >= 5 || star == null)
			{
				c.status = captain == null ? 43 : 49;
				return null;
			}
			foreach (Param.ItemCount material in star.material)
			{
				int have = up.stocklist.Select(x => Yard.Stock(p, x.id)).Where(s => s != null && s.itemsn == material.itemsn).Sum(s => s.count);
				if (have < material.count)
				{
					c.status = 28;
					return null;
				}
			}
			if (!Yard.Pay(c, star.price, 0)) return null;
			UpStar reply = new UpStar();
			foreach (Param.ItemCount material in star.material)
			{
				int need = material.count;
				foreach (UpdateItem stock in up.stocklist.Select(x => Yard.Stock(p, x.id)).Where(s => s != null && s.itemsn == material.itemsn).ToList())
				{
					int take = Math.Min(need, stock.count);
					Yard.Take(p, stock, take, reply.updateItem);
					need -= take;
				}
			}
			captain.quality++;
			captain.level = 1;
			captain.upgradeDetail.Clear();
			reply.updateCaptain = Yard.Copy(captain, false);
			return reply;
		}

		/// <summary>
		/// Items bought straight for gold at their gold price.
		/// </summary>
		static IExtensible OnBuyDirect(Call c)
		{
			messages.up.BuyDirect up = c.Request<messages.up.BuyDirect>();
			PlayGame p = c.player;
			if (up.itemlist.Any(x => Yard.Item(x.id) == null || x.num <= 0))
			{
				c.status = 28;
				return null;
			}
			if (!Yard.Pay(c, 0, up.itemlist.Sum(x => (long)Yard.Item(x.id).price_tongbao * x.num))) return null;
			BuyDirect reply = new BuyDirect();
			foreach (messages.up.IdNum x in up.itemlist)
			{
				Yard.Give(p, x.id, x.num, reply.updateItem);
			}
			return reply;
		}

		/// <summary>
		/// A skill book (item type 31) teaches its skill in a free slot; a captain has as many slots
		/// as its quality, besides its first skill.
		/// </summary>
		static IExtensible OnStudy(Call c)
		{
			messages.up.Study up = c.Request<messages.up.Study>();
			PlayGame p = c.player;
			CaptainInfo captain = Yard.Captain(p, up.captainid);
			messages.up.IdNum use = up.stocklist.FirstOrDefault();
			UpdateItem book = use == null ? null : Yard.Stock(p, use.id);
			Param.Item row = book == null ? null : Yard.Item(book.itemsn);
			if (captain == null || row == null)
			{
				c.status = captain == null ? 43 : 28;
				return null;
			}
			if (row.type != 31 || row.kungfuid == 0)
			{
				c.status = 50;
				return null;
			}
			if (book.count < Math.Max(1, row.require_kungfu))
			{
				c.status = 48;
				return null;
			}
			if (p.roleLevel < row.require_level)
			{
				c.status = 42;
				return null;
			}
			if (captain.kungfulist.Count - 1 >= captain.quality)
			{
				c.status = 52;
				return null;
			}
			if (!Yard.Pay(c, row.fee, 0)) return null;
			Study reply = new Study();
			Yard.Take(p, book, Math.Max(1, row.require_kungfu), reply.updateItem);
			captain.kungfulist.Add(row.kungfuid);
			reply.updateCaptain = Yard.Copy(captain, true);
			return reply;
		}

		/// <summary>
		/// A skill to its next level, for its books and fee; the captain must have the next level's level.
		/// </summary>
		static IExtensible OnUpKungfu(Call c)
		{
			messages.up.UpKungfu up = c.Request<messages.up.UpKungfu>();
			PlayGame p = c.player;
			CaptainInfo captain = Yard.Captain(p, up.captainid);
			Param.Kungfu kungfu = StandIn.data.param.kungfu.FirstOrDefault(k => k.id == up.kungfuid);
			Param.Kungfu next = kungfu == null ? null : StandIn.data.param.kungfu.FirstOrDefault(k => k.id == kungfu.next_id);
			if (captain == null || kungfu == null || !captain.kungfulist.Contains(kungfu.id))
			{
				c.status = captain == null ? 43 : 53;
				return null;
			}
			if (next == null)
			{
				c.status = 39;
				return null;
			}
			if (captain.level < next.level)
			{
				c.status = 51;
				return null;
			}
			Param.ItemCount need = kungfu.book.FirstOrDefault();
			List<UpdateItem> books = need == null ? new List<UpdateItem>() : up.stocklist.Select(x => Yard.Stock(p, x.id)).Where(s => s != null && s.itemsn == need.itemsn).ToList();
			if (need != null && books.Sum(s => s.count) < need.count)
			{
				c.status = 28;
				return null;
			}
			if (!Yard.Pay(c, kungfu.fee, 0)) return null;
			UpKungfu reply = new UpKungfu();
			int left = need == null ? 0 : need.count;
			foreach (UpdateItem stock in books)
			{
				int take = Math.Min(left, stock.count);
				if (take > 0) Yard.Take(p, stock, take, reply.updateItem);
				left -= take;
			}
			captain.kungfulist[captain.kungfulist.LastIndexOf(kungfu.id)] = next.id;
			reply.updateCaptain = Yard.Copy(captain, true);
			return reply;
		}

		/// <summary>
		/// A learnt skill forgotten; the first skill is the captain's own.
		/// </summary>
		static IExtensible OnAnnul(Call c)
		{
			messages.up.Annul up = c.Request<messages.up.Annul>();
			CaptainInfo captain = Yard.Captain(c.player, up.captainid);
			int at = captain == null ? -1 : captain.kungfulist.LastIndexOf(up.kungfuid);
			if (at < 1)
			{
				c.status = captain == null ? 43 : 53;
				return null;
			}
			captain.kungfulist.RemoveAt(at);
			return new Annul { updateCaptain = Yard.Copy(captain, true) };
		}

		/// <summary>
		/// Succeeds at the level's rate plus the materials' values, or always for gold when asked
		/// (from the level's VIP); a success raises the level and adds the next level's stat.
		/// </summary>
		static IExtensible OnStrengthen(Call c)
		{
			messages.up.Strengthen up = c.Request<messages.up.Strengthen>();
			PlayGame p = c.player;
			UpdateItem equip = Yard.Stock(p, up.stockId);
			Param.Item row = equip == null ? null : Yard.Item(equip.itemsn);
			if (row == null)
			{
				c.status = 28;
				return null;
			}
			if (row.type > 8)
			{
				c.status = 92;
				return null;
			}
			if (equip.strength == null) equip.strength = new Strength();
			Param.Strengthen level = StandIn.data.param.strengthen.FirstOrDefault(s => s.slevel == equip.strength.slevel);
			Param.Supgrade next = StandIn.data.param.supgrade.FirstOrDefault(s => s.slevel == equip.strength.slevel + 1);
			if (next == null || !next.quality.Contains(row.quality))
			{
				c.status = 93;
				return null;
			}
			if (level == null)
			{
				c.status = 94;
				return null;
			}
			if (up.tongbaoOpt && p.vipLevel < level.require_vip)
			{
				c.status = 95;
				return null;
			}
			int rate = level.y;
			List<KeyValuePair<UpdateItem, int>> materials = new List<KeyValuePair<UpdateItem, int>>();
			foreach (messages.up.IdNum x in up.tongbaoOpt ? new List<messages.up.IdNum>() : up.stocklist)
			{
				UpdateItem stock = Yard.Stock(p, x.id);
				if (stock == null || Yard.Item(stock.itemsn).type != 22 || stock.count < x.num)
				{
					c.status = 28;
					return null;
				}
				materials.Add(new KeyValuePair<UpdateItem, int>(stock, x.num));
				rate += Yard.Item(stock.itemsn).value * x.num;
			}
			long money = level.cost - level.cost * Yard.Vip(p).strengthen / 100;
			if (!Yard.Pay(c, money, up.tongbaoOpt ? level.absolutely_succ : 0)) return null;
			Strengthen reply = new Strengthen();
			foreach (KeyValuePair<UpdateItem, int> m in materials)
			{
				Yard.Take(p, m.Key, m.Value, reply.updateItem);
			}
			if (up.tongbaoOpt || Yard.random.Next(100) < rate)
			{
				reply.ending = 1;
				reply.snumSucc = level.snum_succ;
				equip.strength.snum += level.snum_succ;
				equip.strength.slevel++;
				equip.strength.sprice += next.price;
				equip.strength.sadd += row.type == 1 ? next.life_add : row.type == 2 ? next.attack_add : row.type == 5 ? next.defense_add : row.type == 8 ? next.a_spd_add : 0;
			}
			else
			{
				reply.snumFail = level.snum_fail.Count == 0 ? 0 : Yard.random.Next(level.snum_fail.Min(), level.snum_fail.Max() + 1);
				equip.strength.snum += reply.snumFail;
			}
			if (!reply.updateItem.Contains(equip)) reply.updateItem.Add(equip);
			return reply;
		}

		/// <summary>
		/// One of the stock used: what the item holds is given.
		/// </summary>
		static IExtensible OnUseDepot(Call c)
		{
			PlayGame p = c.player;
			UpdateItem stock = Yard.Stock(p, c.Request<messages.up.UseDepot>().stockId);
			Param.Item row = stock == null ? null : Yard.Item(stock.itemsn);
			if (row == null || stock.count <= 0)
			{
				c.status = 28;
				return null;
			}
			if (!row.is_usable)
			{
				c.status = 41;
				return null;
			}
			if (p.roleLevel < row.require_level)
			{
				c.status = 42;
				return null;
			}
			UseDepot reply = new UseDepot();
			Yard.Take(p, stock, 1, reply.updateItem);
			p.money += row.money;
			p.feiqian += row.feiqian;
			p.honor += row.honor;
			p.snum += row.sell_num;
			p.fbnum += row.fb_num;
			p.shell += row.shell;
			foreach (Param.ItemCount item in row.item)
			{
				Yard.Give(p, item.itemsn, item.count, reply.updateItem);
			}
			return reply;
		}

		/// <summary>
		/// Items sold back for silver: the item's price plus what strengthening added.
		/// </summary>
		static IExtensible OnRecycle(Call c)
		{
			PlayGame p = c.player;
			Recycle reply = new Recycle();
			foreach (messages.up.IdNum x in c.Request<messages.up.Recycle>().stocklist)
			{
				UpdateItem stock = Yard.Stock(p, x.id);
				Param.Item row = stock == null ? null : Yard.Item(stock.itemsn);
				if (row == null || x.num <= 0 || stock.count < x.num)
				{
					c.status = 28;
					return null;
				}
				if (!row.is_recycle)
				{
					c.status = 29;
					return null;
				}
				p.money += (long)(row.price + (stock.strength == null ? 0 : stock.strength.sprice)) * x.num;
				Yard.Take(p, stock, x.num, reply.updateItem);
			}
			return reply;
		}

		/// <summary>
		/// num_stock more slots for cost_stock gold, up to stock_max.
		/// </summary>
		static IExtensible OnStockUnlock(Call c)
		{
			PlayGame p = c.player;
			int more = Yard.Variable("num_stock");
			if (p.stockNum + more > Yard.Variable("stock_max"))
			{
				c.status = 31;
				return null;
			}
			if (!Yard.Pay(c, 0, Yard.Variable("cost_stock"))) return null;
			p.stockNum += more;
			return new StockUnlock { stockNum = p.stockNum };
		}
	}
}
