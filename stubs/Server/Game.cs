// Stand-in for the game server: the websocket frames, the in-memory players and the pushes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using messages;
using messages.down;
using ProtoBuf;

namespace Server
{
	public static partial class Game
	{
		/// <summary>
		/// One request as a handler sees it. A handler sets status to refuse, and queues pushes
		/// that go out after its reply.
		/// </summary>
		public class Call
		{
			public string roleid;
			public string cmd;
			public PlayGame player;
			public object request;
			public int status;
			internal readonly List<KeyValuePair<string, IExtensible>> pushes = new List<KeyValuePair<string, IExtensible>>();

			public T Request<T>() where T : class
			{
				return request as T;
			}

			public void Push(string cmdName, IExtensible message)
			{
				pushes.Add(new KeyValuePair<string, IExtensible>(cmdName, message));
			}
		}

		class Connection
		{
			public readonly WebSocket ws;
			readonly SemaphoreSlim sending = new SemaphoreSlim(1, 1);

			public Connection(WebSocket ws)
			{
				this.ws = ws;
			}

			public async Task Send(byte[] frame)
			{
				await sending.WaitAsync();
				try
				{
					if (ws.State == WebSocketState.Open)
					{
						await ws.SendAsync(new ArraySegment<byte>(frame), WebSocketMessageType.Binary, true, CancellationToken.None);
					}
				}
				finally
				{
					sending.Release();
				}
			}
		}

		/// <summary>
		/// Currencies and counters as PlayGame names them. PlayerProxy.UpdateAssets copies the
		/// currencies from any message that has them, so a reply or push that leaves one at 0 gets
		/// the player's current total there.
		/// </summary>
		static readonly string[] TOTALS = {
			"honor", "roleLevel", "money", "shell", "feiqian", "tongbao", "vipLevel", "vtb", "isSeaking",
			"snum", "snumTongbao", "freeAddsnum", "arrivenowTongbao", "freeArrivenum", "stockNum", "treasureNum",
			"pubnum", "pubnumMax", "pubnumTongbao", "freeAddpubnum", "captainMax", "fbnum", "fbnumTongbao", "freeAddfbnum",
			"cmpfbNum", "cmpfbTongbao", "sysUnread", "roleUnread", "accessory", "firstRecharge"
		};
		const string ROLEID_PREFIX = "1473068345_";

		static readonly object sync = new object();
		static readonly Dictionary<string, PlayGame> players = new Dictionary<string, PlayGame>();
		static readonly Dictionary<string, Connection> connections = new Dictionary<string, Connection>();
		static int roles;
		static readonly Assembly game = typeof(CMD).Assembly;

		internal static void Reset()
		{
			lock (sync)
			{
				players.Clear();
				connections.Clear();
				roles = 0;
			}
		}

		/// <summary>
		/// A new role from data/player.json, placed in its camp's main city. Roleids have a fixed
		/// length.
		/// </summary>
		public static string NewPlayer(string name, int campid, int sex)
		{
			lock (sync)
			{
				roles++;
				string roleid = ROLEID_PREFIX + (1000 + roles);
				PlayGame p = StandIn.data.NewPlayer();
				p.name = name;
				p.campid = campid;
				p.sex = sex;
				protobufdata.Param.City city = StandIn.data.param.city.FirstOrDefault(c => c.id == p.zone.cityid);
				if (city == null || city.campid != campid)
				{
					city = StandIn.data.param.city.First(c => c.campid == campid && c.is_main);
					p.zone.cityid = city.id;
					p.zone.sceneid = campid;
					p.zone.pos.Clear();
					p.zone.pos.AddRange(city.pos);
				}
				players[roleid] = p;
				return roleid;
			}
		}

		public static PlayGame Find(string roleid)
		{
			lock (sync)
			{
				PlayGame p;
				return players.TryGetValue(roleid, out p) ? p : null;
			}
		}

		/// <summary>
		/// A roleid this server never handed out (the client's debug scene has a fixed one) gets
		/// the starting player.
		/// </summary>
		public static PlayGame GetPlayer(string roleid)
		{
			lock (sync)
			{
				PlayGame p;
				if (!players.TryGetValue(roleid, out p))
				{
					p = players[roleid] = StandIn.data.NewPlayer();
				}
				return p;
			}
		}

		public static bool NameTaken(string name)
		{
			lock (sync)
			{
				return players.Values.Any(p => p.name == name);
			}
		}

		/// <summary>
		/// Sends a message the client did not ask for (cid 0) to the role's connection.
		/// </summary>
		public static void Push(string roleid, string cmdName, IExtensible message)
		{
			Connection conn;
			byte[] frame;
			lock (sync)
			{
				if (!connections.TryGetValue(roleid, out conn)) return;
				frame = Frame(GetPlayer(roleid), cmdName, 0, 0, message);
			}
			conn.Send(frame).GetAwaiter().GetResult();
		}

		internal static async Task Serve(WebSocket ws)
		{
			Connection conn = new Connection(ws);
			byte[] buffer = new byte[65536];
			MemoryStream message = new MemoryStream();
			try
			{
				while (ws.State == WebSocketState.Open)
				{
					WebSocketReceiveResult r = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
					if (r.MessageType == WebSocketMessageType.Close)
					{
						await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
						break;
					}
					message.Write(buffer, 0, r.Count);
					if (!r.EndOfMessage) continue;
					byte[] frame = message.ToArray();
					message.SetLength(0);
					foreach (byte[] down in Receive(conn, frame))
					{
						await conn.Send(down);
					}
				}
			}
			catch (WebSocketException)
			{
			}
		}

		/// <summary>
		/// Up frame (BinaryCodec.PackMsg): len16, roleid bytes with no length, cmd16, cid16, pid16,
		/// protobuf. The roleid is ASCII and cmd is below 256, so the roleid ends at the first zero
		/// byte.
		/// </summary>
		static List<byte[]> Receive(Connection conn, byte[] frame)
		{
			List<byte[]> downs = new List<byte[]>();
			int r = Array.IndexOf(frame, (byte)0, 2);
			if (r < 2 || frame.Length < r + 6) return downs;
			string roleid = Encoding.ASCII.GetString(frame, 2, r - 2);
			int cmd = frame[r] << 8 | frame[r + 1];
			int cid = frame[r + 2] << 8 | frame[r + 3];
			if (cmd >= CMD.ALL.Length) return downs;
			string name = CMD.ALL[cmd];
			// A few sends carry the down class where the client has no up class.
			Type type = game.GetType("messages.up." + name) ?? game.GetType("messages.down." + name);
			object request = name;
			if (type != null)
			{
				using (MemoryStream body = new MemoryStream(frame, r + 6, frame.Length - r - 6))
				{
					request = Serializer.NonGeneric.Deserialize(type, body);
				}
			}
			lock (StandIn.received) StandIn.received.Add(request);

			lock (sync)
			{
				connections[roleid] = conn;
				Call c = new Call { roleid = roleid, cmd = name, player = GetPlayer(roleid), request = request };
				Func<Call, IExtensible> handler;
				IExtensible reply = null;
				// In a dungeon (zone type 4) the road scene's commands go to its own handlers, OnXInFuben, where there are.
				if (c.player.zone.type == 4 && handlers.TryGetValue(name + "InFuben", out handler) || handlers.TryGetValue(name, out handler))
				{
					try
					{
						reply = handler(c);
					}
					catch (Exception e)
					{
						Console.Error.WriteLine("server: " + name + ": " + e);
						c.status = 1;
						c.pushes.Clear();
						reply = null;
					}
				}
				// A refused send-only command hears of it as a push of its own name with the status.
				if (cid != 0 || c.status != 0)
				{
					if (reply == null)
					{
						Type down = game.GetType("messages.down." + name);
						reply = down == null ? null : (IExtensible)Activator.CreateInstance(down);
					}
					downs.Add(Frame(c.player, name, c.status, cid, reply));
				}
				foreach (KeyValuePair<string, IExtensible> push in c.pushes)
				{
					downs.Add(Frame(c.player, push.Key, 0, 0, push.Value));
				}
			}
			return downs;
		}

		/// <summary>
		/// Down frame (BinaryCodec.UnpackMsg): 2 bytes (length of the rest), mode 0 (plain),
		/// cmd16, status16, cid16, protobuf.
		/// </summary>
		static byte[] Frame(PlayGame player, string cmdName, int status, int cid, IExtensible message)
		{
			if (message != null)
			{
				Totals(player, message);
				lock (StandIn.sent) StandIn.sent.Add(message);
			}
			MemoryStream m = new MemoryStream();
			int cmd = Array.IndexOf(CMD.ALL, cmdName);
			m.Write(new byte[] { 0, 0, 0, (byte)(cmd >> 8), (byte)cmd, (byte)(status >> 8), (byte)status, (byte)(cid >> 8), (byte)cid }, 0, 9);
			if (message != null) Serializer.NonGeneric.Serialize(m, message);
			byte[] frame = m.ToArray();
			int rest = frame.Length - 2;
			frame[0] = (byte)(rest >> 8);
			frame[1] = (byte)rest;
			return frame;
		}

		/// <summary>
		/// A value a handler set (another player's level in SceneWatch, say) is kept. A mail's
		/// amounts are its attachment, not totals.
		/// </summary>
		static void Totals(PlayGame player, IExtensible message)
		{
			if (ReferenceEquals(player, message) || message is ReadMail) return;
			Type t = message.GetType();
			foreach (string name in TOTALS)
			{
				PropertyInfo to = t.GetProperty(name);
				PropertyInfo from = typeof(PlayGame).GetProperty(name);
				if (to != null && to.CanWrite && to.PropertyType == from.PropertyType && Equals(to.GetValue(message), Activator.CreateInstance(to.PropertyType)))
				{
					to.SetValue(message, from.GetValue(player));
				}
			}
		}
	}
}
