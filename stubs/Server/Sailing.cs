// Stand-in for the game server: leaving and entering port, the sea map with the ships in view, instant arrival and the sea lanes.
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
		/// A fleet on a sea lane: where and when it last set out, x in hundredths of a unit as
		/// the client's Road counts it.
		/// </summary>
		class Lane
		{
			public int x;
			public DateTime since;
		}

		static readonly Dictionary<PlayGame, Lane> lanes = new Dictionary<PlayGame, Lane>();

		/// <summary>
		/// A fleet's id in a scene (EnterInfo.id, SceneDone.id): the number that ends its roleid.
		/// </summary>
		static int TeamId(string roleid)
		{
			return int.Parse(roleid.Substring(roleid.LastIndexOf('_') + 1));
		}

		/// <summary>
		/// The slowest master ship's speed (Param.Ship) in cells a second, sent as the scenes
		/// count it: hundredths of a unit a second, a cell being 0.32 units.
		/// </summary>
		static int Speed(PlayGame p)
		{
			return p.masterList.Select(shipid => StandIn.data.param.ship.First(s => s.id == p.shiplist.First(x => x.shipid == shipid).id).speed).Min() * 32;
		}

		static Param.City CityOf(int id)
		{
			return StandIn.data.param.city.FirstOrDefault(c => c.id == id);
		}

		/// <summary>
		/// As MapProxy.IsCityOpen: only cities (no lane or dungeon entries) are opened one by one.
		/// </summary>
		static bool IsOpen(PlayGame p, Param.City city)
		{
			return city.is_entry != CityEntry.CITY || p.openCities.Contains(city.id);
		}

		/// <summary>
		/// Where the fleet is on its lane now: it sails on at its speed from where it last set out,
		/// to the lane's end.
		/// </summary>
		static int LaneX(PlayGame p)
		{
			Lane lane = lanes[p];
			int x = lane.x + (int)(p.zone.dir * Speed(p) * (DateTime.UtcNow - lane.since).TotalSeconds);
			return Math.Clamp(x, 0, StandIn.data.param.road.First(r => r.id == p.zone.roadid).length);
		}

		/// <summary>
		/// The other players in the same sea scene or on the same lane, by roleid.
		/// </summary>
		static List<KeyValuePair<string, PlayGame>> InView(Call c)
		{
			Zone z = c.player.zone;
			return players.Where(kv => kv.Value != c.player && kv.Value.zone.type == z.type
				&& (z.type == ZoneType.ZONE_TYPE_SEA && kv.Value.zone.sceneid == z.sceneid || z.type == ZoneType.ZONE_TYPE_ROAD && kv.Value.zone.roadid == z.roadid)).ToList();
		}

		/// <summary>
		/// A fleet as others see it: at its cell at sea; on a lane where it has come to, on a row
		/// apart from the one Road keeps for the player's own (300).
		/// </summary>
		static EnterInfo Sighting(string roleid, PlayGame p)
		{
			EnterInfo e = new EnterInfo { id = TeamId(roleid), plat = p.plat, server = p.server, name = p.name, campid = p.campid, speed = Speed(p), isSeaking = p.isSeaking, dir = p.zone.dir };
			foreach (int shipid in p.masterList)
			{
				ShipDetail ship = p.shiplist.First(s => s.shipid == shipid);
				e.teamres.Add(new EnterInfo.TeamRes { id = ship.id, shipid = ship.shipid });
				e.power += ship.power;
			}
			if (p.zone.type == ZoneType.ZONE_TYPE_ROAD)
			{
				e.x = LaneX(p);
				e.y = road.Road.minY;
			}
			else
			{
				e.x = p.zone.pos[0];
				e.y = p.zone.pos[1];
			}
			return e;
		}

		/// <summary>
		/// Those in view see the fleet come (enter) or go (leave).
		/// </summary>
		static void Tell(Call c, bool enter)
		{
			SceneAoi aoi = new SceneAoi();
			if (enter)
			{
				aoi.enter.Add(Sighting(c.roleid, c.player));
			}
			else
			{
				aoi.leave.Add(TeamId(c.roleid));
			}
			foreach (KeyValuePair<string, PlayGame> other in InView(c))
			{
				Push(other.Key, "SceneAoi", aoi);
			}
		}

		/// <summary>
		/// The player's new zone; those in view at sea or on a lane see the fleet go.
		/// </summary>
		static void SetZone(Call c, Zone zone)
		{
			if (c.player.zone.type == ZoneType.ZONE_TYPE_SEA || c.player.zone.type == ZoneType.ZONE_TYPE_ROAD)
			{
				Tell(c, false);
			}
			c.player.zone = zone;
		}

		static Zone CityZone(Param.City city)
		{
			Zone z = new Zone { type = ZoneType.ZONE_TYPE_CITY, cityid = city.id, sceneid = city.campid };
			z.pos.AddRange(city.pos);
			return z;
		}

		static Zone SeaZone(Param.City city)
		{
			Zone z = new Zone { type = ZoneType.ZONE_TYPE_SEA, sceneid = city.campid };
			z.pos.AddRange(city.pos);
			return z;
		}

		/// <summary>
		/// Out of port onto the sea map of the city's region, at the city.
		/// </summary>
		static IExtensible OnLeavePort(Call c)
		{
			if (c.player.zone.type != ZoneType.ZONE_TYPE_CITY)
			{
				c.status = 15;
				return null;
			}
			SetZone(c, SeaZone(CityOf(c.player.zone.cityid)));
			return new LeavePort { zone = c.player.zone, id = TeamId(c.roleid), speed = Speed(c.player) };
		}

		/// <summary>
		/// The scene has loaded. The sea map fetches the answer and then learns of the fleets in
		/// view; a lane or dungeon waits for it as a push, and the lane's fleets follow.
		/// </summary>
		static IExtensible OnSceneDone(Call c)
		{
			SceneDone done = new SceneDone { zone = c.player.zone, id = TeamId(c.roleid), speed = Speed(c.player) };
			done.treasure.AddRange(c.player.treasure);
			done.rawTreasure.AddRange(c.player.rawTreasure);
			if (c.player.zone.type == ZoneType.ZONE_TYPE_ROAD)
			{
				Lane lane = lanes[c.player];
				lane.x = c.player.zone.pos[0] = LaneX(c.player);
				lane.since = DateTime.UtcNow;
				// An NPC of the name table lies in wait halfway along the lane.
				Param.Name npc = StandIn.data.param.name[0];
				Fighter fleet = NpcFleet(npc, 1, c.player.roleLevel);
				done.events.Add(new EventInfo { id = fleet.id, name = npc.name, shipresid = fleet.shiplist[0].id, x = StandIn.data.param.road.First(r => r.id == c.player.zone.roadid).length / 2, power = fleet.power, guildname = npc.guildname, foo = FooType.TYPE_NPC, fooId = npc.id });
			}
			SceneAoi aoi = new SceneAoi();
			aoi.enter.AddRange(InView(c).Select(other => Sighting(other.Key, other.Value)));
			Tell(c, true);
			if (c.player.zone.type == ZoneType.ZONE_TYPE_SEA)
			{
				if (aoi.enter.Count > 0) c.Push("SceneAoi", aoi);
				return done;
			}
			c.Push("SceneDone", done);
			if (aoi.enter.Count > 0) c.Push("SceneAoi", aoi);
			return null;
		}

		/// <summary>
		/// The route sailed from the current cell; the others in view see it.
		/// </summary>
		static IExtensible OnSceneLine(Call c)
		{
			SceneLineUp up = new SceneLineUp();
			SceneLineUp.LineInfo info = new SceneLineUp.LineInfo { id = TeamId(c.roleid) };
			info.line.AddRange(c.Request<messages.up.SceneLine>().line.Select(p => new Pos { x = p.x, y = p.y }));
			up.linelist.Add(info);
			foreach (KeyValuePair<string, PlayGame> other in InView(c))
			{
				Push(other.Key, "SceneLineUp", up);
			}
			return null;
		}

		static IExtensible OnSceneStop(Call c)
		{
			messages.up.SceneStop stop = c.Request<messages.up.SceneStop>();
			c.player.zone.pos.Clear();
			c.player.zone.pos.AddRange(new[] { stop.x, stop.y });
			return null;
		}

		/// <summary>
		/// Into port, or onto the lane that starts (dir 1, from x 0) or ends (dir -1, from its
		/// length) at a lane entry.
		/// </summary>
		static IExtensible OnArrivePort(Call c)
		{
			Param.City city = CityOf(c.Request<messages.up.ArrivePort>().cityid);
			Param.Road road = city == null ? null : StandIn.data.param.road.FirstOrDefault(r => r.startid == city.id) ?? StandIn.data.param.road.FirstOrDefault(r => r.endid == city.id);
			if (city == null || c.player.zone.type != ZoneType.ZONE_TYPE_SEA || city.is_entry != CityEntry.CITY && (city.is_entry != CityEntry.ROAD || road == null))
			{
				c.status = 1;
				return null;
			}
			if (!IsOpen(c.player, city))
			{
				c.status = 105;
				return null;
			}
			if (city.is_entry == CityEntry.CITY)
			{
				SetZone(c, CityZone(city));
				InPort(c, city.id);
			}
			else
			{
				int dir = road.startid == city.id ? 1 : -1;
				Lane lane = lanes[c.player] = new Lane { x = dir == 1 ? 0 : road.length, since = DateTime.UtcNow };
				Zone z = new Zone { type = ZoneType.ZONE_TYPE_ROAD, roadid = road.id, cityid = city.id, sceneid = city.campid, dir = dir };
				z.pos.AddRange(new[] { lane.x, 0 });
				SetZone(c, z);
			}
			return new ArrivePort { zone = c.player.zone, id = TeamId(c.roleid), speed = Speed(c.player) };
		}

		/// <summary>
		/// Straight into an open city's port, for a free arrival while there are any, else for
		/// arrivenowTongbao gold (feiqian first).
		/// </summary>
		static IExtensible OnArriveNow(Call c)
		{
			PlayGame p = c.player;
			Param.City city = CityOf(c.Request<messages.up.ArriveNow>().cityid);
			if (city == null || city.is_entry != CityEntry.CITY)
			{
				c.status = 1;
				return null;
			}
			if (!IsOpen(p, city))
			{
				c.status = 105;
				return null;
			}
			if (p.freeArrivenum > 0)
			{
				p.freeArrivenum--;
			}
			else if (p.tongbao + p.feiqian < p.arrivenowTongbao)
			{
				c.status = 18;
				return null;
			}
			else
			{
				long fromFeiqian = Math.Min(p.feiqian, p.arrivenowTongbao);
				p.feiqian -= fromFeiqian;
				p.tongbao -= p.arrivenowTongbao - fromFeiqian;
			}
			SetZone(c, CityZone(city));
			InPort(c, city.id);
			return new ArriveNow { zone = p.zone };
		}

		/// <summary>
		/// Under way again after a fight, from where the fleet has come to on the lane.
		/// </summary>
		static IExtensible OnMoveStart(Call c)
		{
			if (c.player.zone.type == ZoneType.ZONE_TYPE_ROAD)
			{
				Lane lane = lanes[c.player];
				lane.x = LaneX(c.player);
				lane.since = DateTime.UtcNow;
				MoveStart ms = new MoveStart { x = lane.x };
				ms.treasure.AddRange(c.player.treasure);
				ms.rawTreasure.AddRange(c.player.rawTreasure);
				c.Push("MoveStart", ms);
			}
			return null;
		}

		/// <summary>
		/// The lane's end: out on the sea map of the region at its other entry.
		/// </summary>
		static IExtensible OnArrive(Call c)
		{
			if (c.player.zone.type != ZoneType.ZONE_TYPE_ROAD)
			{
				return null;
			}
			Param.Road road = StandIn.data.param.road.First(r => r.id == c.player.zone.roadid);
			SetZone(c, SeaZone(CityOf(c.player.zone.dir == 1 ? road.endid : road.startid)));
			lanes.Remove(c.player);
			c.Push("Arrive", new Arrive { zone = c.player.zone, id = TeamId(c.roleid), speed = Speed(c.player) });
			return null;
		}
	}
}
