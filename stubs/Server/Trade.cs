// Stand-in for the game server: the exchange, trade navigation, trade permits and the trade war.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using messages.down;
using ProtoBuf;
using Param = protobufdata.Param;

namespace Server
{
	public static partial class Game
	{
		/// <summary>
		/// The city's goods (its gcity row, in order) and the cargo of each deployed ship.
		/// </summary>
		static IExtensible OnExEnter(Call c)
		{
			Param.City city = Trade.City(c.Request<messages.up.ExEnter>().cityid);
			ExEnter reply = new ExEnter();
			reply.buyList.AddRange(Trade.CityGoods(city.id).Select(id => Trade.Buy(c.player, id)));
			reply.shipList.AddRange(Trade.Masters(c.player).Select(ship => Trade.Sell(ship, city)));
			return reply;
		}

		/// <summary>
		/// Fills the deployed ships in order, each that is empty or holds the same goods, as far as
		/// the money goes.
		/// </summary>
		static IExtensible OnExBuy(Call c)
		{
			int goodsid = c.Request<messages.up.ExBuy>().goodsid;
			Param.City city = Trade.City(c.player.zone.cityid);
			if (!Trade.CityGoods(city.id).Contains(goodsid))
			{
				c.status = 20;
				return null;
			}
			if (!c.player.openGoods.Contains(goodsid))
			{
				c.status = 21;
				return null;
			}
			int price = Trade.Price(Trade.Goods(goodsid));
			List<ShipDetail> ships = Trade.Masters(c.player).Where(s => s.cargo == null || s.cargo.goodsid == goodsid && s.cargo.num < s.volume).ToList();
			if (ships.Count == 0)
			{
				c.status = 23;
				return null;
			}
			if (c.player.money < price)
			{
				c.status = 17;
				return null;
			}
			foreach (ShipDetail ship in ships)
			{
				int have = ship.cargo == null ? 0 : ship.cargo.num;
				int num = (int)Math.Min(ship.volume - have, c.player.money / price);
				if (num == 0) break;
				c.player.money -= (long)num * price;
				ship.cargo = new Cargo { goodsid = goodsid, num = have + num };
			}
			ExBuy reply = new ExBuy();
			reply.updateShip.AddRange(Trade.Masters(c.player).Select(ship => Trade.Sell(ship, city)));
			reply.updateBuy.Add(Trade.Buy(c.player, goodsid));
			Bought(c, goodsid);
			return reply;
		}

		/// <summary>
		/// Only the first locked goods of the city's list, at its unlock level; currency 1 pays
		/// unlock_cost in silver, 3 the same in gold.
		/// </summary>
		static IExtensible OnExUnlock(Call c)
		{
			messages.up.ExUnlock up = c.Request<messages.up.ExUnlock>();
			List<int> goodsids = Trade.CityGoods(c.player.zone.cityid);
			Param.Goods goods = Trade.Goods(up.goodsid);
			if (!goodsids.Contains(up.goodsid))
			{
				c.status = 20;
			}
			else if (c.player.openGoods.Contains(up.goodsid))
			{
				c.status = 25;
			}
			else if (goods.unlock_level > c.player.roleLevel)
			{
				c.status = 34;
			}
			else if (goodsids.First(id => !c.player.openGoods.Contains(id)) != up.goodsid)
			{
				c.status = 1;
			}
			else if (up.currency == 3)
			{
				if (!Trade.SpendGold(c.player, (int)Math.Ceiling((double)goods.unlock_cost / Trade.Variable("tongbao_money")))) c.status = 18;
			}
			else if (c.player.money < goods.unlock_cost)
			{
				c.status = 17;
			}
			else
			{
				c.player.money -= goods.unlock_cost;
			}
			if (c.status != 0) return null;
			c.player.openGoods.Add(up.goodsid);
			ExUnlock reply = new ExUnlock();
			reply.openGoods.AddRange(c.player.openGoods);
			reply.updateBuy.Add(Trade.Buy(c.player, up.goodsid));
			return reply;
		}

		/// <summary>
		/// Sells every deployed ship's cargo that this city buys (goods of the other camp), for one
		/// trade permit or, with none left, snumTongbao gold. Nothing to sell here is status 24.
		/// Trade experience comes from the level's ex_honor, not for newbies; the profit goes to the
		/// camp's trade war.
		/// </summary>
		static IExtensible OnExSell(Call c)
		{
			Param.City city = Trade.City(c.player.zone.cityid);
			List<ShipDetail> ships = Trade.Masters(c.player).Where(s => s.cargo != null && Trade.Goods(s.cargo.goodsid).campid != city.campid).ToList();
			if (ships.Count == 0)
			{
				c.status = 24;
				return null;
			}
			if (c.player.snum > 0)
			{
				c.player.snum--;
			}
			else if (!Trade.SpendGold(c.player, c.player.snumTongbao))
			{
				c.status = 18;
				return null;
			}
			Fsa fsa = new Fsa { doc = 1, rolename = c.player.name, server = c.player.server, campid = c.player.campid, id = city.id };
			foreach (ShipDetail ship in ships)
			{
				SellInfo sold = Trade.Sell(ship, city);
				c.player.money += sold.sale;
				fsa.num += sold.profit;
				fsa.goodslist.Add(new IdNum { id = ship.cargo.goodsid, num = ship.cargo.num });
				ship.cargo = null;
			}
			if (c.player.roleLevel >= Trade.Variable("newbie_level"))
			{
				c.player.honor += Trade.Level(c.player.roleLevel).ex_honor;
				LevelUp(c);
			}
			Trade.recent.Insert(0, fsa);
			if (Trade.recent.Count > 10) Trade.recent.RemoveAt(10);
			Trade.Profit(c, fsa.num);
			Sold(c, fsa.goodslist.Sum(g => g.num));
			ExSell reply = new ExSell();
			reply.updateShip.AddRange(Trade.Masters(c.player).Select(ship => Trade.Sell(ship, city)));
			return reply;
		}

		/// <summary>
		/// Sent, not fetched: the answer is the ExAddSnum push. Free while the day's free adds last,
		/// then for snumTongbao gold.
		/// </summary>
		static IExtensible OnExAddSnum(Call c)
		{
			if (c.player.freeAddsnum > 0)
			{
				c.player.freeAddsnum--;
			}
			else if (!Trade.SpendGold(c.player, c.player.snumTongbao))
			{
				c.status = 18;
				return null;
			}
			c.player.snum += (int)Trade.Variable("snum_points");
			c.Push("ExAddSnum", new ExAddSnum());
			return null;
		}

		/// <summary>
		/// Where the city's goods sell: for each, the cities of the other camp by profit a unit.
		/// </summary>
		static IExtensible OnEpCity(Call c)
		{
			EpCity reply = new EpCity { lefttime = Trade.LeftTime() };
			reply.buyList.AddRange(Trade.CityGoods(c.Request<messages.up.EpCity>().cityid).Select(id => Trade.Buy(c.player, id, true)));
			return reply;
		}

		/// <summary>
		/// Where the first deployed ship's cargo sells, with the recent sales.
		/// </summary>
		static IExtensible OnEgEnter(Call c)
		{
			ShipDetail ship = Trade.Masters(c.player)[0];
			EgEnter reply = new EgEnter { shipid = ship.shipid, lefttime = Trade.LeftTime() };
			reply.datalist.AddRange(Trade.SellCities(c.player, ship));
			reply.text.AddRange(Trade.recent);
			return reply;
		}

		static IExtensible OnEgUpdate(Call c)
		{
			ShipDetail ship = c.player.shiplist.First(s => s.shipid == c.Request<messages.up.EgUpdate>().shipid);
			EgUpdate reply = new EgUpdate { shipid = ship.shipid, lefttime = Trade.LeftTime() };
			reply.datalist.AddRange(Trade.SellCities(c.player, ship));
			return reply;
		}

		/// <summary>
		/// Yesterday's best trader and winning camp; num counts the days the trader has won.
		/// </summary>
		static IExtensible OnCampProfitChampion(Call c)
		{
			CampProfitChampion reply = new CampProfitChampion();
			Trade.Trader best = Trade.days[1].Values.OrderByDescending(t => t.profit).FirstOrDefault();
			if (best != null)
			{
				reply.winCampid = Trade.Winner(Trade.days[1]);
				reply.server = best.server;
				reply.rolename = best.name;
				reply.campid = best.campid;
				reply.profit = (int)best.profit;
				reply.num = Trade.champions[best.roleid];
			}
			return reply;
		}

		/// <summary>
		/// One camp's traders of a day (0 today, up to 7 days ago), ten a page.
		/// </summary>
		static IExtensible OnCampProfitWatch(Call c)
		{
			messages.up.CampProfitWatch up = c.Request<messages.up.CampProfitWatch>();
			int day = Math.Max(0, Math.Min(up.day, Trade.days.Count - 1));
			List<Trade.Trader> traders = Trade.days[day].Values.Where(t => t.campid == up.campid).OrderByDescending(t => t.profit).ToList();
			CampProfitWatch reply = new CampProfitWatch {
				campid = up.campid, day = day, daycount = Trade.days.Count - 1,
				pagecount = Math.Max(1, (traders.Count + 9) / 10), profit = traders.Sum(t => t.profit),
				userorder = traders.FindIndex(t => t.roleid == c.roleid) + 1
			};
			reply.pagenum = Math.Max(1, Math.Min(up.pagenum, reply.pagecount));
			for (int i = (reply.pagenum - 1) * 10; i < Math.Min(traders.Count, reply.pagenum * 10); i++)
			{
				reply.ranklist.Add(new CampProfitWatch.RankInfo { rank = i + 1, server = traders[i].server, name = traders[i].name, money = (int)traders[i].profit });
			}
			return reply;
		}

		/// <summary>
		/// Runs at midnight: the camp with the larger profit of the day that ends wins, its best
		/// trader is the champion, and every connected player hears of it and of the new day's
		/// empty totals.
		/// </summary>
		public static void EndTradeDay()
		{
			int winner;
			List<string> online;
			lock (sync)
			{
				Dictionary<string, Trade.Trader> day = Trade.days[0];
				winner = Trade.Winner(day);
				Trade.Trader best = day.Values.OrderByDescending(t => t.profit).FirstOrDefault();
				if (best != null)
				{
					Trade.champions[best.roleid] = (Trade.champions.ContainsKey(best.roleid) ? Trade.champions[best.roleid] : 0) + 1;
				}
				Trade.days.Insert(0, new Dictionary<string, Trade.Trader>());
				Trade.days.RemoveAt(Trade.days.Count - 1);
				online = connections.Keys.ToList();
			}
			foreach (string roleid in online)
			{
				if (winner != 0) Push(roleid, "CampProfitEnd", new CampProfitEnd { campid = winner });
				Push(roleid, "CampProfitUpdate", new CampProfitUpdate());
			}
		}

		static class Trade
		{
			public class Trader
			{
				public string roleid, name, server;
				public int campid;
				public long profit;
			}

			/// <summary>
			/// Traders by roleid for today (0) and the seven days before.
			/// </summary>
			public static readonly List<Dictionary<string, Trader>> days = Enumerable.Range(0, 8).Select(i => new Dictionary<string, Trader>()).ToList();
			public static readonly Dictionary<string, int> champions = new Dictionary<string, int>();
			public static readonly List<Fsa> recent = new List<Fsa>();
			const int STOCK = 1000;
			public static readonly Timer midnight = new Timer(state => { try { EndTradeDay(); } catch (Exception e) { Console.Error.WriteLine("server: trade day: " + e); } }, null, DateTime.Today.AddDays(1) - DateTime.Now, TimeSpan.FromDays(1));

			public static Param.City City(int id)
			{
				return StandIn.data.param.city.First(city => city.id == id);
			}

			public static Param.Goods Goods(int id)
			{
				return StandIn.data.param.goods.First(goods => goods.id == id);
			}

			public static Param.Level Level(int level)
			{
				return StandIn.data.param.level.FirstOrDefault(row => row.level == level);
			}

			public static float Variable(string name)
			{
				return StandIn.data.param.variable.First(v => v.name == name).value;
			}

			public static List<int> CityGoods(int cityid)
			{
				Param.Gcity row = StandIn.data.param.gcity.FirstOrDefault(g => g.city == cityid);
				if (row == null) return new List<int>();
				return new[] { row.goods1, row.goods2, row.goods3, row.goods4, row.goods5 }.Where(id => id != 0).ToList();
			}

			public static List<ShipDetail> Masters(messages.down.PlayGame p)
			{
				return p.masterList.Select(id => p.shiplist.First(ship => ship.shipid == id)).ToList();
			}

			/// <summary>
			/// A unit costs 100 silver a quality level.
			/// </summary>
			public static int Price(Param.Goods goods)
			{
				return 100 * goods.quality;
			}

			/// <summary>
			/// Goods sell for twice their price in the other camp's cities and not at all in their
			/// own.
			/// </summary>
			public static int SellPrice(Param.Goods goods, Param.City city)
			{
				return goods.campid == city.campid ? 0 : 2 * Price(goods);
			}

			public static BuyInfo Buy(messages.down.PlayGame p, int goodsid, bool withCities = false)
			{
				Param.Goods goods = Goods(goodsid);
				BuyInfo info = new BuyInfo { goodsid = goodsid, num = STOCK, price = Price(goods), isOpen = p.openGoods.Contains(goodsid), currency = 1 };
				if (withCities)
				{
					info.datalist.AddRange(StandIn.data.param.city.Where(city => city.is_entry == 1 && SellPrice(goods, city) > 0)
						.Select(city => new EpData { cityid = city.id, profit = SellPrice(goods, city) - info.price })
						.OrderByDescending(d => d.profit));
				}
				return info;
			}

			public static SellInfo Sell(ShipDetail ship, Param.City city)
			{
				SellInfo info = new SellInfo { shipid = ship.shipid, cargo = ship.cargo };
				int sellPrice = ship.cargo == null ? 0 : SellPrice(Goods(ship.cargo.goodsid), city);
				if (sellPrice > 0)
				{
					info.sale = sellPrice * ship.cargo.num;
					info.profit = info.sale - Price(Goods(ship.cargo.goodsid)) * ship.cargo.num;
				}
				return info;
			}

			/// <summary>
			/// The cities that buy the ship's cargo (with none, those that buy the goods of the
			/// camp the player is in), by the profit of the whole cargo.
			/// </summary>
			public static IEnumerable<EpData> SellCities(messages.down.PlayGame p, ShipDetail ship)
			{
				Param.Goods goods = ship.cargo == null ? null : Goods(ship.cargo.goodsid);
				int camp = goods == null ? p.zone.sceneid : goods.campid;
				return StandIn.data.param.city.Where(city => city.is_entry == 1 && city.campid != camp)
					.Select(city => new EpData { cityid = city.id, profit = goods == null ? 0 : SellPrice(goods, city) - Price(goods), sum = goods == null ? 0 : Sell(ship, city).profit })
					.OrderByDescending(d => d.sum);
			}

			/// <summary>
			/// Seconds to the next price change, on the hour.
			/// </summary>
			public static int LeftTime()
			{
				DateTime now = DateTime.Now;
				return (int)(now.Date.AddHours(now.Hour + 1) - now).TotalSeconds;
			}

			/// <summary>
			/// Takes the bound gold (feiqian) first.
			/// </summary>
			public static bool SpendGold(messages.down.PlayGame p, int cost)
			{
				if (p.feiqian + p.tongbao < cost) return false;
				long fromFeiqian = Math.Min(p.feiqian, cost);
				p.feiqian -= fromFeiqian;
				p.tongbao -= cost - fromFeiqian;
				return true;
			}

			public static int Winner(Dictionary<string, Trader> day)
			{
				long camp1 = day.Values.Where(t => t.campid == 1).Sum(t => t.profit);
				long camp2 = day.Values.Where(t => t.campid == 2).Sum(t => t.profit);
				return camp1 == camp2 ? 0 : camp1 > camp2 ? 1 : 2;
			}

			/// <summary>
			/// Adds a sale's profit to today's trade war and tells every connected player. The
			/// client reads the two totals crossed (camp 1's in profit2).
			/// </summary>
			public static void Profit(Call c, long profit)
			{
				Trader trader;
				if (!days[0].TryGetValue(c.roleid, out trader))
				{
					trader = days[0][c.roleid] = new Trader { roleid = c.roleid, name = c.player.name, server = c.player.server, campid = c.player.campid };
				}
				trader.profit += profit;
				long camp1 = days[0].Values.Where(t => t.campid == 1).Sum(t => t.profit);
				long camp2 = days[0].Values.Where(t => t.campid == 2).Sum(t => t.profit);
				CampProfitToast toast = new CampProfitToast { server = trader.server, rolename = trader.name, campid = trader.campid, profit = (int)profit, profit1 = camp2, profit2 = camp1 };
				CampProfitUpdate update = new CampProfitUpdate { profit1 = camp2, profit2 = camp1 };
				c.Push("CampProfitToast", toast);
				c.Push("CampProfitUpdate", update);
				foreach (string roleid in connections.Keys.Where(id => id != c.roleid).ToList())
				{
					Push(roleid, "CampProfitToast", toast);
					Push(roleid, "CampProfitUpdate", update);
				}
			}
		}
	}
}
