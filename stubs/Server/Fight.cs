// Stand-in for the game server: fights, other ships, dungeons and the arena.
using System;
using System.Collections.Generic;
using System.Linq;
using managers.constant;
using messages.down;
using ProtoBuf;
using protobufdata;

namespace Server
{
	public static partial class Game
	{
		/// <summary>
		/// What a player's fights, dungeon run and arena place keep between requests.
		/// </summary>
		class Fights
		{
			// The fight shown, and its result, pushed when the client has played it.
			public Pk pk;
			public PkEnd end;
			// The camp was called to help in the fight shown (Sos).
			public bool sos;
			// Who robbed the player in the fight shown, told of a rescue too (PkJoin).
			public string foe;
			// Pushed with the result (DareEnd).
			public IExtensible endPush;
			public long dareCd;
			public int latestRank;
			public string lastFight;
			public Run run;
			// The run ended, until its booty is settled (TreasureEnd).
			public Run ended;
			// Picked into the vault from the ended run's booty, by vault entry.
			public readonly Dictionary<int, List<Booty>> picked = new Dictionary<int, List<Booty>>();
			public int bootyId;
			// Perfect clears in a row, and whether entered, by dungeon.
			public readonly Dictionary<int, int> passNum = new Dictionary<int, int>();
			public readonly HashSet<int> entered = new HashSet<int>();
			public int freeUsed;
			public Plunder plunder;
		}

		/// <summary>
		/// The loot of a won robbery: both sides' cargo holds (one per master ship) and vaults,
		/// which the winner picks from until ChooseEnd.
		/// </summary>
		class Plunder
		{
			public int win;
			// The robbed player, shown the picking from his side and told what he lost.
			public string loser;
			public readonly List<Loot> mine = new List<Loot>();
			public readonly List<Loot> theirs = new List<Loot>();
		}

		/// <summary>
		/// A hold (ship set) or a vault entry, and what was picked into it (from, count).
		/// </summary>
		class Loot
		{
			public Booty booty;
			public ShipDetail ship;
			public PlayGame owner;
			public readonly List<KeyValuePair<Loot, int>> got = new List<KeyValuePair<Loot, int>>();
		}

		/// <summary>
		/// A dungeon run: the bosses left on the lane (x from length down to 0), where the fleet
		/// stopped last, and the zone it came from.
		/// </summary>
		class Run
		{
			public Param.Fuben fuben;
			public readonly List<EventInfo> events = new List<EventInfo>();
			public readonly Dictionary<int, Fighter> bosses = new Dictionary<int, Fighter>();
			public int rare;
			public int x;
			public int passNum;
			public Zone from;
			public bool lost;
		}

		const int MAX_ROUND = 15;
		const int RANK_PAGE = 10;
		static readonly Dictionary<PlayGame, Fights> fights = new Dictionary<PlayGame, Fights>();
		// The arena ladder, rank 1 first: players, and the NPC captains (Param.Name) that hold it before them.
		static readonly List<object> ladder = new List<object>();
		// Fights kept for watching again (Fsa.sid), with their results.
		static readonly Dictionary<string, KeyValuePair<Pk, PkEnd>> records = new Dictionary<string, KeyValuePair<Pk, PkEnd>>();
		static readonly List<Fsa> dareText = new List<Fsa>();
		static Fsa darePeak;
		static readonly List<Fsa> fubenText = new List<Fsa>();

		static Fights FightsOf(PlayGame p)
		{
			Fights f;
			if (!fights.TryGetValue(p, out f))
			{
				f = fights[p] = new Fights();
			}
			return f;
		}

		static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		/// <summary>
		/// A player's fleet as it goes into a fight: the master ships, copied, so the fight's
		/// damage stays out of the player.
		/// </summary>
		static Fighter FleetOf(PlayGame p, int id)
		{
			Fighter f = new Fighter { id = id, plat = p.plat, server = p.server, name = p.name, campid = p.campid, resid = p.resid, roleLevel = p.roleLevel };
			foreach (ShipDetail ship in Trade.Masters(p))
			{
				f.shiplist.Add(Serializer.DeepClone(ship));
				f.power += ship.power;
			}
			return f;
		}

		/// <summary>
		/// An NPC captain's fleet: ships of the first kind in the table, each commanded by the
		/// captain; a ship's power is its attack and defense.
		/// </summary>
		static Fighter NpcFleet(Param.Name npc, int id, int level, int ships = 1)
		{
			Param.Ship kind = StandIn.data.param.ship[0];
			Fighter f = new Fighter { id = id, name = npc.name, resid = npc.resid, roleLevel = level, guildname = npc.guildname, foo = 1, fooId = npc.id };
			for (int i = 1; i <= ships; i++)
			{
				ShipDetail ship = new ShipDetail { shipid = i, id = kind.id, level = kind.level, life = kind.lifemax, lifemax = kind.lifemax, power = kind.attack + kind.defense, volume = kind.volume };
				ship.captainDetail = new CaptainInfo { name = npc.name, resid = npc.resid, level = level, quality = 1 };
				f.shiplist.Add(ship);
				f.power += ship.power;
			}
			return f;
		}

		/// <summary>
		/// Plays a fight out: each round every ship afloat fires at the first enemy ship afloat,
		/// fighter1's first, and hits for its power. win is 1 when fighter1 sinks the other
		/// fleet, -1 when it is sunk, 0 when the rounds run out.
		/// </summary>
		static Pk NewPk(Fighter f1, Fighter f2, bool isPvp)
		{
			Pk pk = new Pk { fighter1 = f1, fighter2 = f2, isPvp = isPvp, isSpeedUp = !isPvp };
			Dictionary<ShipDetail, int> life = f1.shiplist.Concat(f2.shiplist).ToDictionary(s => s, s => s.life);
			for (int round = 1; round <= MAX_ROUND && pk.winId == 0; round++)
			{
				foreach (Fighter[] side in new[] { new[] { f1, f2 }, new[] { f2, f1 } })
				{
					foreach (ShipDetail ship in side[0].shiplist.Where(s => life[s] > 0).ToList())
					{
						ShipDetail target = side[1].shiplist.FirstOrDefault(s => life[s] > 0);
						if (target == null) break;
						int damage = Math.Min(ship.power, life[target]);
						life[target] -= damage;
						pk.actionlist.Add(new Act { round = round, id = side[0].id, shipid = ship.shipid, life = life[ship], objId = side[1].id, objShipid = target.shipid, objLife = life[target], damage = damage });
						if (side[1].shiplist.All(s => life[s] == 0)) pk.winId = side[0].id;
					}
					if (pk.winId != 0) break;
				}
			}
			return pk;
		}

		/// <summary>
		/// Shows the fight to the player (Pk) and keeps its result for PkAniEnd. The captains of
		/// a winning fleet gain each sunk ship's kill_exp of their level.
		/// </summary>
		static PkEnd StartFight(Call c, Pk pk)
		{
			Fights f = FightsOf(c.player);
			BossDamage(c.player, pk);
			PkEnd end = new PkEnd { win = pk.winId == pk.fighter1.id ? 1 : pk.winId == 0 ? 0 : -1, zone = c.player.zone.type };
			pk.zone = c.player.zone.type;
			if (end.win == 1)
			{
				int sunk = pk.fighter2.shiplist.Count;
				foreach (ShipDetail ship in pk.fighter1.shiplist.Where(s => s.captain != 0))
				{
					CaptainInfo captain = Yard.Captain(c.player, ship.captain);
					if (captain == null) continue;
					Param.Level level = StandIn.data.param.level.First(l => l.level == captain.level);
					captain.exp += sunk * level.kill_exp;
					// captain_exp is what a level takes to pass, as the captain's cards count it.
					Param.Level next = StandIn.data.param.level.FirstOrDefault(l => l.level == captain.level + 1);
					if (next != null && captain.exp >= level.captain_exp)
					{
						captain.exp -= level.captain_exp;
						captain.level++;
					}
					c.player.shiplist.First(s => s.shipid == ship.shipid).captainDetail = captain;
					end.updateCaptain.Add(captain);
				}
			}
			f.pk = pk;
			f.end = end;
			f.endPush = null;
			f.sos = false;
			f.foe = null;
			f.lastFight = Guid.NewGuid().ToString("N");
			records[f.lastFight] = new KeyValuePair<Pk, PkEnd>(pk, end);
			c.Push("Pk", pk);
			return end;
		}

		/// <summary>
		/// The client has played the fight: its result follows.
		/// </summary>
		static IExtensible OnPkAniEnd(Call c)
		{
			Fights f = FightsOf(c.player);
			if (f.end != null)
			{
				c.Push("PkEnd", f.end);
				if (f.endPush != null) c.Push(f.endPush.GetType().Name, f.endPush);
			}
			f.pk = null;
			f.end = null;
			f.endPush = null;
			return null;
		}

		static IExtensible OnShowExpEnd(Call c)
		{
			c.Push("ShowExpEnd", new ShowExpEnd());
			return null;
		}

		/// <summary>
		/// A fight's result as a player sees it: his own side's when he fought in it, else his
		/// camp's side's, else fighter1's.
		/// </summary>
		static int WinFor(PlayGame p, Pk pk)
		{
			bool second = pk.fighter2.name == p.name || pk.fighter1.name != p.name && pk.fighter1.campid != p.campid && pk.fighter2.campid == p.campid;
			return pk.winId == 0 ? 0 : pk.winId == (second ? pk.fighter2 : pk.fighter1).id ? 1 : -1;
		}

		/// <summary>
		/// A call for help of a robbed fleet in the fight shown: the camp's players in view are
		/// offered to rescue it (SceneWatch.sos) while the fight lasts. The attacker cannot (79).
		/// </summary>
		static IExtensible OnSos(Call c)
		{
			Fights f = FightsOf(c.player);
			if (f.pk == null) c.status = 71;
			else if (!f.pk.isRobbed) c.status = 79;
			else f.sos = true;
			return null;
		}

		/// <summary>
		/// A rescue of a fleet of the camp in view that called for help: the fleet and its attacker
		/// are told who came (PkJoin).
		/// </summary>
		static IExtensible OnHelp(Call c)
		{
			int id = c.Request<messages.up.Help>().id;
			KeyValuePair<string, PlayGame> other = InView(c).FirstOrDefault(kv => TeamId(kv.Key) == id);
			if (other.Value == null || other.Value.campid != c.player.campid || FightsOf(other.Value).pk == null || !FightsOf(other.Value).sos)
			{
				c.status = 16;
				return null;
			}
			PkJoin join = new PkJoin();
			join.sos = new UserBrief { campid = other.Value.campid, name = other.Value.name, server = other.Value.server };
			join.help = new UserBrief { campid = c.player.campid, name = c.player.name, server = c.player.server };
			Push(other.Key, "PkJoin", join);
			if (FightsOf(other.Value).foe != null) Push(FightsOf(other.Value).foe, "PkJoin", join);
			return null;
		}

		/// <summary>
		/// The fight of a fleet in view shown to the player, not as the robbed side, with its
		/// outcome as the player sees it.
		/// </summary>
		static IExtensible OnLook(Call c)
		{
			PlayGame other = FleetInView(c, c.Request<messages.up.Look>().id).Value;
			Fights of = other == null ? null : FightsOf(other);
			if (of == null || of.pk == null)
			{
				c.status = 16;
				return null;
			}
			Pk pk = of.pk;
			if (pk.isRobbed)
			{
				pk = Serializer.DeepClone(pk);
				pk.isRobbed = false;
			}
			Fights f = FightsOf(c.player);
			f.pk = pk;
			f.end = new PkEnd { win = WinFor(c.player, pk), zone = pk.zone };
			f.endPush = null;
			c.Push("Pk", pk);
			return null;
		}

		/// <summary>
		/// The report of the player's last fight, to the chat (Fsa doc 12: who attacked whom and
		/// what the attacker won).
		/// </summary>
		static IExtensible OnBao(Call c)
		{
			Fights f = FightsOf(c.player);
			KeyValuePair<Pk, PkEnd> fight;
			if (f.lastFight == null || !records.TryGetValue(f.lastFight, out fight)) return null;
			Fighter attacker = fight.Key.fighter1;
			Fighter foe = fight.Key.fighter2;
			Fsa fsa = new Fsa { doc = 12, isChat = true, rolename = attacker.name, campid = attacker.campid, num = fight.Value.win, sid = f.lastFight };
			fsa.player2 = new UserBrief { name = foe.name, server = foe.server, campid = foe.campid };
			fsa.itemlist.AddRange(fight.Value.bootyItem.Where(b => b.itemsn != 0).Select(b => new IdNum { id = b.itemsn, num = b.count }));
			c.Push("Fsa", fsa);
			return null;
		}

		/// <summary>
		/// The ladder's holder at a rank: a player or an NPC captain.
		/// </summary>
		static DareEnter.RankInfo RankOf(int rank)
		{
			object holder = ladder[rank - 1];
			PlayGame p = holder as PlayGame;
			if (p != null)
			{
				ShipDetail best = p.shiplist.OrderByDescending(s => s.power).First();
				return new DareEnter.RankInfo { rank = rank, campid = p.campid, server = p.server, rolename = p.name, power = FleetOf(p, 1).power, shipmax = best.id };
			}
			Fighter npc = NpcFleet((Param.Name)holder, 2, 1);
			return new DareEnter.RankInfo { rank = rank, rolename = npc.name, power = npc.power, shipmax = npc.shiplist[0].id };
		}

		/// <summary>
		/// A player joins the ladder at the bottom, the NPC captains holding the ranks above
		/// until beaten. The rank held on joining is the last settled one, whose award waits.
		/// </summary>
		static int RankIn(PlayGame p)
		{
			if (ladder.Count == 0) ladder.AddRange(StandIn.data.param.name);
			int rank = ladder.IndexOf(p) + 1;
			if (rank == 0)
			{
				ladder.Add(p);
				rank = ladder.Count;
				FightsOf(p).latestRank = rank;
			}
			return rank;
		}

		static Param.DareAward DareAwardOf(PlayGame p)
		{
			int rank = FightsOf(p).latestRank;
			return StandIn.data.param.dare_award.FirstOrDefault(a => a.rank[0] <= rank && rank <= a.rank[1] && a.level[0] <= p.roleLevel && p.roleLevel <= a.level[1]);
		}

		/// <summary>
		/// The leader, then the five ranks above the player's and the player's own.
		/// </summary>
		static IExtensible OnDareEnter(Call c)
		{
			Fights f = FightsOf(c.player);
			int rank = RankIn(c.player);
			DareEnter d = new DareEnter { rank = rank, latestRank = f.latestRank, awardStatus = c.player.dareAwardStatus, peak = darePeak };
			d.lefttime = (int)Math.Max(0, f.dareCd - Now());
			d.ranklist.Add(RankOf(1));
			for (int r = Math.Max(2, rank - 5); r <= rank; r++)
			{
				d.ranklist.Add(RankOf(r));
			}
			Param.DareAward award = DareAwardOf(c.player);
			if (award != null) d.itemlist.AddRange(award.item.Select(i => new IdNum { id = i.itemsn, num = i.count }));
			d.text.AddRange(dareText.Where(t => t.rolename == c.player.name || t.player2.name == c.player.name).Take(10));
			return d;
		}

		/// <summary>
		/// A challenge of the holder of a higher rank. Within the cooldown it is refused with 64
		/// unless forced, which costs dare_cd_cost tongbao. The winner takes the higher rank.
		/// </summary>
		static IExtensible OnDare(Call c)
		{
			messages.up.Dare req = c.Request<messages.up.Dare>();
			Fights f = FightsOf(c.player);
			int rank = RankIn(c.player);
			if (req.rank < 1 || req.rank >= rank)
			{
				c.status = 1;
				return null;
			}
			if (f.dareCd > Now())
			{
				if (!req.isForced)
				{
					c.status = 64;
					return null;
				}
				if (!Yard.Pay(c, 0, Yard.Variable("dare_cd_cost"))) return null;
			}
			f.dareCd = Now() + Yard.Variable("dare_cd");
			object holder = ladder[req.rank - 1];
			Fighter foe = holder is PlayGame ? FleetOf((PlayGame)holder, 2) : NpcFleet((Param.Name)holder, 2, c.player.roleLevel);
			PkEnd end = StartFight(c, NewPk(FleetOf(c.player, 1), foe, true));
			if (end.win == 1)
			{
				ladder.Remove(c.player);
				ladder.Insert(req.rank - 1, c.player);
			}
			Fsa fsa = new Fsa { doc = 23, rolename = foe.name, time = Now(), num = end.win, rank = end.win == 1 ? req.rank : 0, sid = f.lastFight };
			fsa.player2 = new UserBrief { name = c.player.name, server = c.player.server, campid = c.player.campid };
			dareText.Insert(0, fsa);
			if (req.rank == 1) darePeak = fsa;
			f.endPush = new DareEnd { win = end.win, rank = RankIn(c.player) };
			return new messages.down.Dare { lefttime = Yard.Variable("dare_cd") };
		}

		/// <summary>
		/// The award of the last settled rank, once.
		/// </summary>
		static IExtensible OnDareAward(Call c)
		{
			Param.DareAward award = DareAwardOf(c.player);
			if (c.player.dareAwardStatus != 1 || award == null)
			{
				c.status = 1;
				return null;
			}
			c.player.dareAwardStatus = 2;
			messages.down.DareAward reply = new messages.down.DareAward { awardStatus = 2 };
			foreach (Param.ItemCount item in award.item)
			{
				Yard.Give(c.player, item.itemsn, item.count, reply.updateItem);
			}
			return reply;
		}

		/// <summary>
		/// Ten ranks a page; rank2 is the rank among the holders of the same camp.
		/// </summary>
		static IExtensible OnDareRankList(Call c)
		{
			RankIn(c.player);
			int page = Math.Max(1, c.Request<messages.up.DareRankList>().pagenum);
			DareRankList reply = new DareRankList { pagenum = page, pagecount = (ladder.Count + RANK_PAGE - 1) / RANK_PAGE };
			for (int r = (page - 1) * RANK_PAGE + 1; r <= Math.Min(ladder.Count, page * RANK_PAGE); r++)
			{
				DareEnter.RankInfo info = RankOf(r);
				int rank2 = Enumerable.Range(1, r).Count(x => RankOf(x).campid == info.campid);
				reply.ranklist.Add(new DareRankList.RankInfo { rank = r, campid = info.campid, server = info.server, rolename = info.rolename, rank2 = rank2 });
			}
			return reply;
		}

		/// <summary>
		/// A kept fight shown again, with its result as the player sees it.
		/// </summary>
		static IExtensible OnFightWatch(Call c)
		{
			KeyValuePair<Pk, PkEnd> fight;
			if (!records.TryGetValue(c.Request<messages.up.FightWatch>().fightId ?? "", out fight))
			{
				c.status = 16;
				return null;
			}
			Fights f = FightsOf(c.player);
			f.pk = fight.Key;
			f.end = new PkEnd { win = WinFor(c.player, fight.Key), zone = fight.Value.zone };
			f.endPush = null;
			c.Push("Pk", fight.Key);
			return null;
		}

		static Param.Fuben FubenOf(int id)
		{
			return StandIn.data.param.fuben.FirstOrDefault(f => f.id == id);
		}

		static int PassNum(Fights f, int fubenid)
		{
			int n;
			return f.passNum.TryGetValue(fubenid, out n) ? n : 0;
		}

		/// <summary>
		/// The rare bosses of an entry: the place of the perfect-clear streak in the cycle of the
		/// largest pass_boss num (FubenData.GetFubenBossNum).
		/// </summary>
		static int RareBosses(Param.Fuben fuben, int passNum)
		{
			int cycle = fuben.pass_boss.Select(b => b.num).DefaultIfEmpty().Max();
			if (passNum <= 0 || cycle <= 0) return 0;
			return passNum % cycle == 0 ? cycle : passNum % cycle;
		}

		/// <summary>
		/// Free entries of the VIP level (the row of the highest vip not above it), less those used.
		/// </summary>
		static int FreeEntries(Fights f, Param.Fuben fuben, int vipLevel)
		{
			Param.Fuben.VipFreenum free = fuben.vip_freenum.Where(v => v.vip <= vipLevel).OrderBy(v => v.vip).LastOrDefault();
			return Math.Max(0, (free == null ? 0 : free.num) - f.freeUsed);
		}

		/// <summary>
		/// Each dungeon open to the player (unlock: a perfect-clear streak in another), with the
		/// longest streak held and by whom.
		/// </summary>
		static IExtensible OnFubenUI(Call c)
		{
			FubenUI ui = new FubenUI { fbnum = c.player.fbnum, fbnumTongbao = c.player.fbnumTongbao };
			foreach (Param.Fuben fuben in StandIn.data.param.fuben)
			{
				if (fuben.unlock != null && fuben.unlock.id != 0 && PassNum(FightsOf(c.player), fuben.unlock.id) < fuben.unlock.num) continue;
				KeyValuePair<PlayGame, Fights> best = fights.OrderByDescending(kv => PassNum(kv.Value, fuben.id)).FirstOrDefault();
				FubenUI.FubenInfo info = new FubenUI.FubenInfo { fubenid = fuben.id, name = "" };
				if (best.Key != null && PassNum(best.Value, fuben.id) > 0)
				{
					info.name = best.Key.name;
					info.server = best.Key.server;
					info.passNum = PassNum(best.Value, fuben.id);
				}
				ui.fubenlist.Add(info);
			}
			ui.text.AddRange(fubenText.Take(10));
			return ui;
		}

		static IExtensible OnFubenWatch(Call c)
		{
			Param.Fuben fuben = FubenOf(c.Request<messages.up.FubenWatch>().fubenid);
			if (fuben == null)
			{
				c.status = 96;
				return null;
			}
			Fights f = FightsOf(c.player);
			int passNum = PassNum(f, fuben.id);
			FubenWatch watch = new FubenWatch { passNum = passNum, currency = fuben.currency, cost = fuben.cost, isFirst = !f.entered.Contains(fuben.id) };
			watch.freenum = FreeEntries(f, fuben, c.player.vipLevel);
			if (passNum > 0) watch.userorder = 1 + fights.Values.Count(o => PassNum(o, fuben.id) > passNum);
			return watch;
		}

		/// <summary>
		/// The first entry is free; later ones use a daily entry (or fbnumTongbao gold when none
		/// are left) and the entry cost (currency 1 silver, else gold), unless a VIP free entry is
		/// left. The run starts at the lane's
		/// far end with the bosses and the streak's rare bosses.
		/// </summary>
		static IExtensible OnGoFuben(Call c)
		{
			Param.Fuben fuben = FubenOf(c.Request<messages.up.GoFuben>().fubenid);
			Fights f = FightsOf(c.player);
			if (fuben == null || f.run != null)
			{
				c.status = 96;
				return null;
			}
			if (f.entered.Contains(fuben.id))
			{
				if (fuben.require_vip > c.player.vipLevel)
				{
					c.status = 95;
					return null;
				}
				bool free = FreeEntries(f, fuben, c.player.vipLevel) > 0;
				if (c.player.fbnum == 0 && !Yard.Pay(c, 0, c.player.fbnumTongbao)) return null;
				if (!free && !Yard.Pay(c, fuben.currency == 1 ? fuben.cost : 0, fuben.currency == 1 ? 0 : fuben.cost)) return null;
				if (c.player.fbnum > 0) c.player.fbnum--;
				if (free) f.freeUsed++;
			}
			f.entered.Add(fuben.id);
			Run run = new Run { fuben = fuben, x = fuben.length, passNum = PassNum(f, fuben.id), from = Serializer.DeepClone(c.player.zone) };
			run.rare = RareBosses(fuben, run.passNum);
			// A boss's fleet has num ships; a rare boss's as many of them as the entry's rare bosses.
			foreach (Param.Fuben.Boss boss in fuben.boss.Concat(run.rare > 0 ? fuben.pass_boss : Enumerable.Empty<Param.Fuben.Boss>()))
			{
				Param.Name npc = StandIn.data.param.name.First(n => n.id == boss.id);
				Fighter fleet = NpcFleet(npc, 2, c.player.roleLevel, fuben.boss.Contains(boss) ? boss.num : Math.Min(boss.num, run.rare));
				EventInfo e = new EventInfo { id = 101 + run.events.Count, name = npc.name, shipresid = fleet.shiplist[0].id, x = boss.x, y = 300, power = fleet.power, guildname = npc.guildname, foo = 1, fooId = npc.id };
				run.events.Add(e);
				run.bosses[e.id] = fleet;
			}
			f.run = run;
			c.player.rawTreasure.Clear();
			SetZone(c, new Zone { type = ZoneType.ZONE_TYPE_FUBTN, fubenid = fuben.id, dir = -1, cityid = 1 });
			c.player.zone.pos.AddRange(new[] { run.x, 300 });
			return new GoFuben { zone = c.player.zone, speed = Speed(c.player) };
		}

		static IExtensible OnSceneDoneInFuben(Call c)
		{
			Run run = FightsOf(c.player).run;
			SceneDone done = new SceneDone { zone = c.player.zone, id = TeamId(c.roleid), speed = Speed(c.player) };
			c.player.zone.pos[0] = run.x;
			done.events.AddRange(run.events);
			done.treasure.AddRange(c.player.treasure);
			done.rawTreasure.AddRange(c.player.rawTreasure);
			c.Push("SceneDone", done);
			return null;
		}

		/// <summary>
		/// After a fight the fleet sails on from where it fought; a lost fight ends the run.
		/// </summary>
		static IExtensible OnMoveStartInFuben(Call c)
		{
			Run run = FightsOf(c.player).run;
			if (run.lost)
			{
				return EndRun(c);
			}
			MoveStart move = new MoveStart { x = run.x };
			move.treasure.AddRange(c.player.treasure);
			move.rawTreasure.AddRange(c.player.rawTreasure);
			c.Push("MoveStart", move);
			return null;
		}

		static IExtensible OnArriveInFuben(Call c)
		{
			return EndRun(c);
		}

		static IExtensible OnLeaveRoad(Call c)
		{
			if (FightsOf(c.player).run == null)
			{
				c.status = 96;
				return null;
			}
			EndRun(c);
			return null;
		}

		/// <summary>
		/// Out of the dungeon onto the sea by the city it was entered from (or where it was
		/// entered at sea); the booty waits in rawTreasure for TreasureEnd.
		/// </summary>
		static IExtensible EndRun(Call c)
		{
			Fights f = FightsOf(c.player);
			Zone sea = f.run.from.type == ZoneType.ZONE_TYPE_CITY ? SeaZone(CityOf(f.run.from.cityid)) : f.run.from;
			SetZone(c, sea);
			f.passNum[f.run.fuben.id] = f.run.events.Count == 0 ? f.run.passNum + 1 : 0;
			if (f.run.events.Count == 0) fubenText.Insert(0, new Fsa { doc = 17, rolename = c.player.name, id = f.run.fuben.id, num = f.passNum[f.run.fuben.id] });
			f.ended = f.run;
			f.run = null;
			c.Push("Arrive", new Arrive { zone = sea });
			return null;
		}

		/// <summary>
		/// Each beaten boss drops one of each lost item the rare bosses of the entry allow.
		/// </summary>
		static List<Booty> Drops(Fights f)
		{
			List<Booty> drops = new List<Booty>();
			foreach (Param.IdNum lost in f.run.fuben.lost.Where(l => l.num <= f.run.rare))
			{
				drops.Add(new Booty { id = ++f.bootyId, itemsn = lost.id, count = 1 });
			}
			return drops;
		}

		/// <summary>
		/// Skips the fights: every boss left is beaten and drops, and the fleet is put at the
		/// lane's end. Uses a free completion (cmpfbNum) or cmpfbTongbao.
		/// </summary>
		static IExtensible OnCompleteFuben(Call c)
		{
			Fights f = FightsOf(c.player);
			if (f.run == null)
			{
				c.status = 96;
				return null;
			}
			if (c.player.cmpfbNum > 0) c.player.cmpfbNum--;
			else if (!Yard.Pay(c, 0, c.player.cmpfbTongbao)) return null;
			foreach (EventInfo e in f.run.events)
			{
				c.player.rawTreasure.AddRange(Drops(f));
				c.Push("EventEnd", new EventEnd { id = e.id });
			}
			f.run.events.Clear();
			f.run.x = 0;
			MoveStart move = new MoveStart { x = 0 };
			move.treasure.AddRange(c.player.treasure);
			move.rawTreasure.AddRange(c.player.rawTreasure);
			c.Push("MoveStart", move);
			return new CompleteFuben { cmpfbNum = c.player.cmpfbNum, cmpfbTongbao = c.player.cmpfbTongbao };
		}

		/// <summary>
		/// Another player's fleet in view, by its team id, with the player's roleid.
		/// </summary>
		static KeyValuePair<string, PlayGame> FleetInView(Call c, int id)
		{
			return InView(c).FirstOrDefault(kv => TeamId(kv.Key) == id);
		}

		/// <summary>
		/// A unit of the scene: a boss on a dungeon's lane, or another player's fleet in view, which
		/// can be robbed when of another camp.
		/// </summary>
		static IExtensible OnSceneWatch(Call c)
		{
			Fights f = FightsOf(c.player);
			int id = c.Request<messages.up.SceneWatch>().id;
			EventInfo e = f.run == null ? null : f.run.events.FirstOrDefault(x => x.id == id);
			PlayGame other = FleetInView(c, id).Value;
			Fighter fleet = e != null ? f.run.bosses[id] : other != null ? FleetOf(other, 2) : null;
			// The NPC that lies in wait on a plain lane (Sailing's SceneDone) can be looked at.
			if (fleet == null && f.run == null && c.player.zone.type == ZoneType.ZONE_TYPE_ROAD && id == 1)
			{
				fleet = NpcFleet(StandIn.data.param.name[0], 1, c.player.roleLevel);
			}
			if (fleet == null)
			{
				c.status = 16;
				return null;
			}
			SceneWatch watch = new SceneWatch { id = id, plat = fleet.plat, server = fleet.server, name = fleet.name, campid = fleet.campid, resid = fleet.resid, roleLevel = fleet.roleLevel, power = fleet.power, foo = fleet.foo, fooId = fleet.fooId };
			watch.canRob = e != null || other != null && other.campid != c.player.campid;
			// A fleet in a fight can be watched, or rescued when it called for help.
			if (other != null && FightsOf(other).pk != null)
			{
				watch.type = (int)SceneWatchType.SCENE_WATCH_FRIENDLY;
				if (FightsOf(other).sos) watch.sos = (int)SosType.SOS_TYPE_SOS;
			}
			watch.shiplist.AddRange(fleet.shiplist);
			return watch;
		}

		/// <summary>
		/// A player's holds and vault as loot, booty ids counted on from the winner's.
		/// </summary>
		static List<Loot> LootOf(Fights f, PlayGame p)
		{
			List<Loot> loot = new List<Loot>();
			foreach (ShipDetail ship in Trade.Masters(p))
			{
				loot.Add(new Loot { owner = p, ship = ship, booty = new Booty { id = ++f.bootyId, goodsid = ship.cargo == null ? 0 : ship.cargo.goodsid, count = ship.cargo == null ? 0 : ship.cargo.num, volume = ship.volume } });
			}
			foreach (Booty kept in p.treasure)
			{
				loot.Add(new Loot { owner = p, booty = new Booty { id = ++f.bootyId, itemsn = kept.itemsn, count = kept.count } });
			}
			return loot;
		}

		static ChooseInfo ChooseOf(PlayGame p, IEnumerable<Loot> loot)
		{
			ChooseInfo info = new ChooseInfo { treasureNum = p.treasureNum };
			info.masterList.AddRange(p.masterList);
			foreach (Loot l in loot)
			{
				(l.ship != null ? info.updateGoods : info.updateTreasure).Add(l.booty);
			}
			return info;
		}

		/// <summary>
		/// An attack on a unit of the scene: a dungeon's boss, or another camp's fleet in view. A
		/// beaten boss drops into the run's booty and leaves the lane, a lost fight ends the run;
		/// a beaten fleet's holds and vault, when there is anything in them, are the winner's to
		/// pick from. The robbed player is shown the fight from his side (isRobbed) and its result.
		/// </summary>
		static IExtensible OnRob(Call c)
		{
			Fights f = FightsOf(c.player);
			int id = c.Request<messages.up.Rob>().id;
			EventInfo e = f.run == null ? null : f.run.events.FirstOrDefault(x => x.id == id);
			KeyValuePair<string, PlayGame> seen = FleetInView(c, id);
			PlayGame other = seen.Value;
			if (e == null && other == null)
			{
				c.status = 16;
				return null;
			}
			if (f.pk != null)
			{
				c.status = 54;
				return null;
			}
			if (other != null)
			{
				if (other.campid == c.player.campid)
				{
					c.status = 70;
					return null;
				}
				PkEnd won = StartFight(c, NewPk(FleetOf(c.player, 1), FleetOf(other, 2), true));
				PkEnd lost = new PkEnd { win = WinFor(other, f.pk), zone = f.pk.zone };
				if (won.win == 1 && (other.treasure.Count > 0 || Trade.Masters(other).Any(s => s.cargo != null)))
				{
					won.isSelectbooty = lost.isSelectbooty = true;
					f.plunder = new Plunder { win = won.win, loser = seen.Key };
					f.plunder.mine.AddRange(LootOf(f, c.player));
					f.plunder.theirs.AddRange(LootOf(f, other));
					won.fighter1 = ChooseOf(c.player, f.plunder.mine);
					won.fighter2 = ChooseOf(other, f.plunder.theirs);
					// Each side sees its own holds as fighter1.
					lost.fighter1 = won.fighter2;
					lost.fighter2 = won.fighter1;
				}
				Fights of = FightsOf(other);
				of.pk = Serializer.DeepClone(f.pk);
				of.pk.isRobbed = true;
				of.end = lost;
				of.endPush = null;
				of.sos = false;
				of.foe = c.roleid;
				of.lastFight = f.lastFight;
				Push(seen.Key, "Pk", of.pk);
				return null;
			}
			PkEnd end = StartFight(c, NewPk(FleetOf(c.player, 1), f.run.bosses[id], false));
			f.run.x = e.x;
			if (end.win == 1)
			{
				end.bootyItem.AddRange(Drops(f));
				c.player.rawTreasure.AddRange(end.bootyItem);
				f.run.events.Remove(e);
				f.endPush = new EventEnd { id = e.id };
			}
			else
			{
				f.run.lost = true;
			}
			return null;
		}

		/// <summary>
		/// Booty of the run into the vault (treasure), stacking by item; a new kind needs a free
		/// slot of treasureNum.
		/// </summary>
		static IExtensible OnTreasureChoose(Call c)
		{
			Fights f = FightsOf(c.player);
			TreasureChoose reply = new TreasureChoose();
			foreach (int id in c.Request<messages.up.TreasureChoose>().idlist)
			{
				Booty raw = c.player.rawTreasure.FirstOrDefault(b => b.id == id);
				if (raw == null) continue;
				Booty kept = c.player.treasure.FirstOrDefault(b => b.itemsn == raw.itemsn);
				if (kept == null)
				{
					if (c.player.treasure.Count >= c.player.treasureNum)
					{
						c.status = 75;
						return null;
					}
					kept = new Booty { id = ++f.bootyId, itemsn = raw.itemsn };
					c.player.treasure.Add(kept);
				}
				kept.count += raw.count;
				List<Booty> from;
				if (!f.picked.TryGetValue(kept.id, out from)) from = f.picked[kept.id] = new List<Booty>();
				from.Add(Serializer.DeepClone(raw));
				c.player.rawTreasure.Remove(raw);
				reply.updateRawTreasure.Add(new Booty { id = raw.id, itemsn = raw.itemsn });
				reply.updateTreasure.Add(kept);
			}
			return reply;
		}

		/// <summary>
		/// What was picked into a vault entry goes back to the booty.
		/// </summary>
		static IExtensible OnTreasureUndo(Call c)
		{
			Fights f = FightsOf(c.player);
			int id = c.Request<messages.up.TreasureUndo>().id;
			Booty kept = c.player.treasure.FirstOrDefault(b => b.id == id);
			List<Booty> from;
			if (kept == null || !f.picked.TryGetValue(id, out from))
			{
				c.status = 74;
				return null;
			}
			f.picked.Remove(id);
			TreasureUndo reply = new TreasureUndo();
			foreach (Booty raw in from)
			{
				kept.count -= raw.count;
				c.player.rawTreasure.Add(raw);
				reply.updateRawTreasure.Add(raw);
			}
			if (kept.count == 0) c.player.treasure.Remove(kept);
			reply.updateTreasure.Add(kept);
			return reply;
		}

		/// <summary>
		/// Booty straight to the warehouse, for its items' price_transfer in tongbao.
		/// </summary>
		static IExtensible OnTreasureTransfer(Call c)
		{
			List<Booty> raws = c.player.rawTreasure.Where(b => c.Request<messages.up.TreasureTransfer>().idlist.Contains(b.id)).ToList();
			if (!Yard.Pay(c, 0, raws.Sum(b => (long)Yard.Item(b.itemsn).price_transfer * b.count))) return null;
			TreasureTransfer reply = new TreasureTransfer();
			foreach (Booty raw in raws)
			{
				Yard.Give(c.player, raw.itemsn, raw.count, reply.updateItem);
				c.player.rawTreasure.Remove(raw);
				reply.updateRawTreasure.Add(new Booty { id = raw.id, itemsn = raw.itemsn });
			}
			return reply;
		}

		/// <summary>
		/// Settles the ended run: booty not picked is left behind; the streak as it stands now.
		/// </summary>
		static IExtensible OnTreasureEnd(Call c)
		{
			Fights f = FightsOf(c.player);
			if (f.ended == null)
			{
				c.status = 96;
				return null;
			}
			c.player.rawTreasure.Clear();
			f.picked.Clear();
			TreasureEnd reply = new TreasureEnd { fubenid = f.ended.fuben.id, leftBoss = f.ended.events.Count, oldPassNum = f.ended.passNum, passNum = PassNum(f, f.ended.fuben.id) };
			reply.treasure.AddRange(c.player.treasure);
			f.ended = null;
			return reply;
		}

		/// <summary>
		/// Moves count of one loot into another: cargo into a hold, treasure into the vault.
		/// </summary>
		static void MoveLoot(Loot from, Loot to, int count)
		{
			if (to.ship != null)
			{
				to.booty.goodsid = from.booty.goodsid;
			}
			else
			{
				to.booty.itemsn = from.booty.itemsn;
			}
			from.booty.count -= count;
			to.booty.count += count;
			foreach (Loot l in new[] { from, to })
			{
				if (l.ship != null)
				{
					l.ship.cargo = l.booty.count == 0 ? null : new Cargo { goodsid = l.booty.goodsid, num = l.booty.count };
					if (l.booty.count == 0) l.booty.goodsid = 0;
					continue;
				}
				Booty kept = l.owner.treasure.FirstOrDefault(b => b.itemsn == l.booty.itemsn);
				if (kept == null) l.owner.treasure.Add(kept = new Booty { id = l.booty.id, itemsn = l.booty.itemsn });
				kept.count = l.booty.count;
				if (kept.count == 0) l.owner.treasure.Remove(kept);
			}
		}

		/// <summary>
		/// Both sides see a pick, each with its own holds as fighter1.
		/// </summary>
		static void PushChoose(Call c, Loot mine, Loot theirs)
		{
			ChooseUpdate update = new ChooseUpdate { fighter1 = ChooseOf(c.player, new[] { mine }), fighter2 = ChooseOf(theirs.owner, new[] { theirs }) };
			c.Push("ChooseUpdate", update);
			Push(FightsOf(c.player).plunder.loser, "ChooseUpdate", new ChooseUpdate { fighter1 = update.fighter2, fighter2 = update.fighter1 });
		}

		/// <summary>
		/// The winner takes the other side's cargo into the first hold that is empty or holds the
		/// same goods, as far as it has room, or treasure into the vault (a free slot for a new
		/// kind).
		/// </summary>
		static IExtensible OnGoodsChoose(Call c)
		{
			Plunder plunder = FightsOf(c.player).plunder;
			Loot from = plunder == null ? null : plunder.theirs.FirstOrDefault(l => l.booty.id == c.Request<messages.up.GoodsChoose>().id && l.booty.count > 0);
			if (from == null)
			{
				c.status = plunder == null ? 71 : 74;
				return null;
			}
			Loot to = from.ship != null
				? plunder.mine.FirstOrDefault(l => l.ship != null && (l.booty.count == 0 || l.booty.goodsid == from.booty.goodsid) && l.booty.count < l.ship.volume)
				: plunder.mine.FirstOrDefault(l => l.ship == null && l.booty.itemsn == from.booty.itemsn);
			if (to == null && from.ship == null && c.player.treasure.Count < c.player.treasureNum)
			{
				to = new Loot { owner = c.player, booty = new Booty { id = ++FightsOf(c.player).bootyId } };
				plunder.mine.Add(to);
			}
			if (to == null)
			{
				c.status = 75;
				return null;
			}
			int count = to.ship == null ? from.booty.count : Math.Min(from.booty.count, to.ship.volume - to.booty.count);
			MoveLoot(from, to, count);
			to.got.Add(new KeyValuePair<Loot, int>(from, count));
			PushChoose(c, to, from);
			return null;
		}

		/// <summary>
		/// What was picked into one of the winner's holds or vault entries goes back.
		/// </summary>
		static IExtensible OnGoodsUndo(Call c)
		{
			Plunder plunder = FightsOf(c.player).plunder;
			Loot to = plunder == null ? null : plunder.mine.FirstOrDefault(l => l.booty.id == c.Request<messages.up.GoodsUndo>().id && l.got.Count > 0);
			if (to == null)
			{
				c.status = plunder == null ? 71 : 76;
				return null;
			}
			foreach (KeyValuePair<Loot, int> got in to.got)
			{
				MoveLoot(to, got.Key, got.Value);
				PushChoose(c, to, got.Key);
			}
			to.got.Clear();
			return null;
		}

		/// <summary>
		/// The picking is over: what the winner took, which the robbed player lost; he hears of it
		/// after his own result (PkEnd) when he has not played the fight yet.
		/// </summary>
		static IExtensible OnChooseEnd(Call c)
		{
			Fights f = FightsOf(c.player);
			if (f.plunder == null)
			{
				c.status = 71;
				return null;
			}
			ChooseEnd end = new ChooseEnd { win = f.plunder.win };
			foreach (Loot l in f.plunder.mine.Where(x => x.got.Count > 0))
			{
				Booty taken = new Booty { id = l.booty.id, goodsid = l.ship == null ? 0 : l.booty.goodsid, itemsn = l.ship == null ? l.booty.itemsn : 0, count = l.got.Sum(g => g.Value) };
				(l.ship != null ? end.updateGoods : end.updateTreasure).Add(taken);
			}
			ChooseEnd lost = new ChooseEnd { win = -end.win };
			lost.updateGoods.AddRange(end.updateGoods);
			lost.updateTreasure.AddRange(end.updateTreasure);
			Fights of = FightsOf(players[f.plunder.loser]);
			if (of.end != null) of.endPush = lost;
			else Push(f.plunder.loser, "ChooseEnd", lost);
			f.plunder = null;
			c.Push("ChooseEnd", end);
			return null;
		}
	}
}
