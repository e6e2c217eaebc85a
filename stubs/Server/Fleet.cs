// Stand-in for the game server: the fleet, captains on ships, ship and captain EXP, ship training.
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
		/// Training start times by player.
		/// </summary>
		static readonly Dictionary<PlayGame, DateTime> hangs = new Dictionary<PlayGame, DateTime>();

		/// <summary>
		/// The deployed ships as asked, in that order; 38 for a ship not owned, 32 for none.
		/// </summary>
		static IExtensible OnReplaceShip(Call c)
		{
			List<int> list = c.Request<messages.up.ReplaceShip>().masterList;
			if (list.Count == 0)
			{
				c.status = 32;
			}
			else if (list.Any(id => FleetShip(c.player, id) == null))
			{
				c.status = 38;
			}
			if (c.status != 0) return null;
			c.player.masterList.Clear();
			c.player.masterList.AddRange(list);
			ReplaceShip reply = new ReplaceShip();
			reply.masterList.AddRange(list);
			return reply;
		}

		/// <summary>
		/// Puts a captain on a ship (the client takes the old one off first).
		/// </summary>
		static IExtensible OnEquip(Call c)
		{
			messages.up.Equip up = c.Request<messages.up.Equip>();
			ShipDetail ship = FleetShip(c.player, up.shipid);
			CaptainInfo captain = Yard.Captain(c.player, up.captainid);
			if (ship == null || captain == null)
			{
				c.status = ship == null ? 38 : 43;
				return null;
			}
			ship.captain = captain.captainid;
			ship.captainDetail = captain;
			captain.shipid = ship.shipid;
			return new Equip { updateShip = ship };
		}

		static IExtensible OnUnequip(Call c)
		{
			messages.up.Unequip up = c.Request<messages.up.Unequip>();
			ShipDetail ship = FleetShip(c.player, up.shipid);
			if (ship == null || ship.captain != up.captainid)
			{
				c.status = ship == null ? 38 : 43;
				return null;
			}
			Yard.Captain(c.player, up.captainid).shipid = 0;
			ship.captain = 0;
			ship.captainDetail = null;
			return new Unequip { updateShip = ship, idleCaptain = up.captainid };
		}

		/// <summary>
		/// Ship EXP cards (ship_exp each) up to the ship's level_max; 39 at the top.
		/// </summary>
		static IExtensible OnUseShipExp(Call c)
		{
			messages.up.UseShipExp up = c.Request<messages.up.UseShipExp>();
			ShipDetail ship = FleetShip(c.player, up.shipid);
			if (ship == null)
			{
				c.status = 38;
				return null;
			}
			if (ship.level >= Yard.Ship(ship.id).level_max)
			{
				c.status = 39;
				return null;
			}
			UseShipExp reply = new UseShipExp();
			int exp = FleetUseCards(c, up.stocklist, reply.updateItem, item => item.ship_exp);
			if (c.status != 0) return null;
			reply.updateShip.Add(FleetAddExp(ship, exp));
			return reply;
		}

		/// <summary>
		/// Captain EXP cards (captain_exp each); each level gained excites stats as a level-up does,
		/// up to three levels above the role (47).
		/// </summary>
		static IExtensible OnUseCaptainExp(Call c)
		{
			messages.up.UseCaptainExp up = c.Request<messages.up.UseCaptainExp>();
			CaptainInfo captain = Yard.Upgradable(c, up.captainid);
			if (captain == null) return null;
			UseCaptainExp reply = new UseCaptainExp();
			int exp = FleetUseCards(c, up.stocklist, reply.updateItem, item => item.captain_exp);
			if (c.status != 0) return null;
			List<CaptainInfo.UpgradeDetail> details = new List<CaptainInfo.UpgradeDetail>();
			captain.exp += exp;
			while (captain.level < c.player.roleLevel + 3 && captain.exp >= Yard.Level(captain.level).captain_exp)
			{
				captain.exp -= Yard.Level(captain.level).captain_exp;
				details.Add(Yard.LevelUp(captain, 0));
			}
			reply.updateCaptain = Yard.Copy(captain, false);
			reply.updateCaptain.upgradeDetail.AddRange(details);
			return reply;
		}

		/// <summary>
		/// A ship straight to its level_max for gold.
		/// </summary>
		static IExtensible OnUpgrade(Call c)
		{
			ShipDetail ship = FleetShip(c.player, c.Request<messages.up.Upgrade>().shipid);
			if (ship == null)
			{
				c.status = 38;
				return null;
			}
			int levelMax = Yard.Ship(ship.id).level_max;
			if (ship.level >= levelMax)
			{
				c.status = 39;
				return null;
			}
			if (!Yard.Pay(c, 0, Yard.UpPrice(c.player, ship, levelMax))) return null;
			int needExp = -ship.exp;
			for (int lv = ship.level; lv < levelMax; lv++) needExp += Yard.Level(lv).exp;
			return new Upgrade { updateShip = FleetAddExp(ship, needExp) };
		}

		/// <summary>
		/// Training lasts the VIP level's hang_time hours; each hang_interval gives every deployed
		/// ship the hang EXP.
		/// </summary>
		static IExtensible OnHangStart(Call c)
		{
			if (!hangs.ContainsKey(c.player)) hangs[c.player] = DateTime.Now;
			return FleetHang(c.player);
		}

		/// <summary>
		/// Ends training with the EXP of the intervals passed; 37 when not training.
		/// </summary>
		static IExtensible OnHangStop(Call c)
		{
			if (!hangs.ContainsKey(c.player))
			{
				c.status = 37;
				return null;
			}
			HangStart hang = FleetHang(c.player);
			HangStop reply = new HangStop();
			reply.addexp = (hang.hangTime - hang.hangLefttime) / Yard.Variable("hang_interval") * FleetHangExp(c.player);
			reply.updateShip.AddRange(FleetHangEnd(c.player, reply.addexp));
			return reply;
		}

		/// <summary>
		/// Ends training at once with the whole EXP, for cost_time gold an interval left.
		/// </summary>
		static IExtensible OnHangFast(Call c)
		{
			if (!hangs.ContainsKey(c.player))
			{
				c.status = 37;
				return null;
			}
			HangStart hang = FleetHang(c.player);
			int interval = Yard.Variable("hang_interval");
			if (!Yard.Pay(c, 0, (hang.hangLefttime + interval - 1) / interval * Yard.Variable("cost_time"))) return null;
			HangFast reply = new HangFast();
			reply.addexp = hang.hangExp;
			reply.updateShip.AddRange(FleetHangEnd(c.player, reply.addexp));
			return reply;
		}

		/// <summary>
		/// The training as it stands; hangExp is what the whole of it gives.
		/// </summary>
		static HangStart FleetHang(PlayGame p)
		{
			int hangTime = Yard.Vip(p).hang_time * 3600;
			return new HangStart {
				hangTime = hangTime,
				hangLefttime = Math.Max(hangTime - (int)(DateTime.Now - hangs[p]).TotalSeconds, 0),
				hangExp = hangTime / Yard.Variable("hang_interval") * FleetHangExp(p)
			};
		}

		static List<UpdateShip> FleetHangEnd(PlayGame p, int exp)
		{
			hangs.Remove(p);
			return p.masterList.Select(id => FleetAddExp(FleetShip(p, id), exp)).ToList();
		}

		static ShipDetail FleetShip(PlayGame p, int shipid)
		{
			return p.shiplist.FirstOrDefault(ship => ship.shipid == shipid);
		}

		/// <summary>
		/// The role level's kill_exp raised by the VIP level's hang_exp percent, an interval.
		/// </summary>
		static int FleetHangExp(PlayGame p)
		{
			return Yard.Level(p.roleLevel).kill_exp * (100 + Yard.Vip(p).hang_exp) / 100;
		}

		/// <summary>
		/// Takes the cards asked (by stockId) and gives their EXP; 28 when they are not there.
		/// </summary>
		static int FleetUseCards(Call c, List<messages.up.IdNum> stocklist, List<UpdateItem> updateItem, Func<protobufdata.Param.Item, int> expOf)
		{
			if (stocklist.Any(idNum => idNum.num <= 0 || Yard.Stock(c.player, idNum.id) == null || Yard.Stock(c.player, idNum.id).count < idNum.num))
			{
				c.status = 28;
				return 0;
			}
			int exp = 0;
			foreach (messages.up.IdNum idNum in stocklist)
			{
				UpdateItem stock = Yard.Stock(c.player, idNum.id);
				exp += idNum.num * expOf(Yard.Item(stock.itemsn));
				Yard.Take(c.player, stock, idNum.num, updateItem);
			}
			return exp;
		}

		/// <summary>
		/// Levels by the level rows' exp, up to the ship's level_max.
		/// </summary>
		static UpdateShip FleetAddExp(ShipDetail ship, int exp)
		{
			int levelMax = Yard.Ship(ship.id).level_max;
			ship.exp += exp;
			while (ship.level < levelMax && ship.exp >= Yard.Level(ship.level).exp)
			{
				ship.exp -= Yard.Level(ship.level).exp;
				ship.level++;
			}
			return new UpdateShip { shipid = ship.shipid, level = ship.level, exp = ship.exp, life = ship.life, lifemax = ship.lifemax, volume = ship.volume, addexp = exp };
		}
	}
}
