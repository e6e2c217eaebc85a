// Stand-in for the game server: chat, announcements, system mail, private messages and the rankings.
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
		/// A player's mailbox (data/social/mail.json to start with) and conversations, beside PlayGame.
		/// </summary>
		class Post
		{
			public readonly List<ReadMail> mails = StandIn.data.Reply<List<ReadMail>>("social", "mail");
			public readonly List<Talk> talks = new List<Talk>();
		}

		/// <summary>
		/// A conversation with one role; status 0 while it holds a line not yet read.
		/// </summary>
		class Talk
		{
			public string name, server;
			public int status;
			public readonly List<WhisperData> lines = new List<WhisperData>();
		}

		const int RANK_ROWS = 10;
		static readonly Dictionary<PlayGame, Post> posts = new Dictionary<PlayGame, Post>();

		static Post PostOf(PlayGame p)
		{
			Post post;
			if (!posts.TryGetValue(p, out post))
			{
				post = posts[p] = new Post();
			}
			return post;
		}

		static KeyValuePair<string, PlayGame> RoleNamed(string name)
		{
			return players.FirstOrDefault(r => r.Value.name == name);
		}

		/// <summary>
		/// The sender hears their own line as the reply; the other roles online hear it as a push.
		/// </summary>
		static IExtensible OnChatMessageLaba(Call c)
		{
			ChatMessageLaba line = new ChatMessageLaba { name = c.player.name, server = c.player.server, msg = c.Request<messages.up.ChatMessageLaba>().msg, vipLevel = c.player.vipLevel, gamemaster = c.player.gamemaster, roleid = c.roleid };
			foreach (string roleid in connections.Keys.Where(r => r != c.roleid).ToList()) Push(roleid, "ChatMessageLaba", line);
			return line;
		}

		/// <summary>
		/// As world chat, heard by the sender's camp only.
		/// </summary>
		static IExtensible OnChatMessageCamp(Call c)
		{
			ChatMessageCamp line = new ChatMessageCamp { name = c.player.name, server = c.player.server, msg = c.Request<messages.up.ChatMessageCamp>().msg, vipLevel = c.player.vipLevel, gamemaster = c.player.gamemaster, roleid = c.roleid };
			foreach (string roleid in connections.Keys.Where(r => r != c.roleid && GetPlayer(r).campid == c.player.campid).ToList()) Push(roleid, "ChatMessageCamp", line);
			return line;
		}

		/// <summary>
		/// A chat order (@additem#id:N#num:N) from the role the GAMEMASTER setting names; any other
		/// role's is ignored. additem puts num of item id in the depot, pushed as PurchaseOK, the push
		/// whose items the client takes in (nothing is paid or counted as paid).
		/// </summary>
		static IExtensible OnGm(Call c)
		{
			messages.up.Gm order = c.Request<messages.up.Gm>();
			if (c.player.name != Environment.GetEnvironmentVariable("GAMEMASTER") || order.func != "additem" || Yard.Item(order.id) == null || order.num <= 0) return null;
			PurchaseOK items = new PurchaseOK();
			Yard.Give(c.player, order.id, order.num, items.updateItem);
			c.Push("PurchaseOK", items);
			return null;
		}

		static IExtensible OnAnnouncement(Call c)
		{
			return StandIn.data.Reply<Announcement>("social", "announcement");
		}

		static void CountUnread(PlayGame p)
		{
			Post post = PostOf(p);
			p.sysUnread = post.mails.Count(m => m.status == 0);
			p.roleUnread = post.talks.Count(t => t.status == 0);
		}

		static IExtensible OnOpenMail(Call c)
		{
			OpenMail reply = new OpenMail { pagenum = 1, pagecount = 1 };
			reply.mailList.AddRange(PostOf(c.player).mails.Select(m => new OpenMail.MailData { mailId = m.mailId, sender = m.sender, senderServer = m.senderServer, createTime = m.createTime, status = m.status, accessoryStatus = m.accessoryStatus, doc = m.doc, text = m.text }));
			return reply;
		}

		/// <summary>
		/// 88: no such mail.
		/// </summary>
		static IExtensible OnReadMail(Call c)
		{
			ReadMail mail = PostOf(c.player).mails.FirstOrDefault(m => m.mailId == c.Request<messages.up.ReadMail>().mailId);
			if (mail == null)
			{
				c.status = 88;
				return null;
			}
			mail.status = 1;
			CountUnread(c.player);
			return mail;
		}

		/// <summary>
		/// The attachment into the player's purse and depot, once: 88 no such mail, 89 none, 90 taken.
		/// </summary>
		static IExtensible OnGetMailAccessory(Call c)
		{
			ReadMail mail = PostOf(c.player).mails.FirstOrDefault(m => m.mailId == c.Request<messages.up.GetMailAccessory>().mailId);
			if (mail == null || mail.accessoryStatus != 1)
			{
				c.status = mail == null ? 88 : mail.accessoryStatus == 2 ? 90 : 89;
				return null;
			}
			mail.accessoryStatus = 2;
			c.player.money += mail.money;
			c.player.feiqian += mail.feiqian;
			c.player.tongbao += mail.tongbao;
			c.player.honor += mail.honor;
			GetMailAccessory reply = new GetMailAccessory { mailId = mail.mailId };
			foreach (UpdateItem item in mail.item)
			{
				reply.updateItem.AddRange(ShopGive(c.player, item.itemsn, item.count));
			}
			return reply;
		}

		static IExtensible OnDeleteMail(Call c)
		{
			Post post = PostOf(c.player);
			ReadMail mail = post.mails.FirstOrDefault(m => m.mailId == c.Request<messages.up.DeleteMail>().mailId);
			if (mail == null)
			{
				c.status = 88;
				return null;
			}
			post.mails.Remove(mail);
			CountUnread(c.player);
			return new DeleteMail { mailId = mail.mailId };
		}

		/// <summary>
		/// Every mail read whose attachment, if any, was taken.
		/// </summary>
		static IExtensible OnDeleteMailAll(Call c)
		{
			List<ReadMail> mails = PostOf(c.player).mails;
			DeleteMailAll reply = new DeleteMailAll();
			reply.mailIdList.AddRange(mails.Where(m => m.status == 1 && m.accessoryStatus != 1).Select(m => m.mailId));
			mails.RemoveAll(m => reply.mailIdList.Contains(m.mailId));
			return reply;
		}

		/// <summary>
		/// Each conversation with its latest line.
		/// </summary>
		static IExtensible OnOpenWhisper(Call c)
		{
			OpenWhisper reply = new OpenWhisper();
			foreach (Talk t in PostOf(c.player).talks)
			{
				WhisperData last = t.lines.LastOrDefault();
				reply.chatList.Add(new WhisperData { name = t.name, server = t.server, status = t.status, msg = last == null ? null : last.msg, createTime = last == null ? 0 : last.createTime });
			}
			return reply;
		}

		/// <summary>
		/// Newest line first. A role talked to for the first time has no lines yet.
		/// </summary>
		static IExtensible OnReadWhisper(Call c)
		{
			messages.up.ReadWhisper read = c.Request<messages.up.ReadWhisper>();
			ReadWhisper reply = new ReadWhisper { name = read.name, server = read.server };
			Talk t = PostOf(c.player).talks.FirstOrDefault(x => x.name == read.name);
			if (t != null)
			{
				t.status = 1;
				CountUnread(c.player);
				reply.chatList.AddRange(Enumerable.Reverse(t.lines));
			}
			return reply;
		}

		static Talk TalkWith(PlayGame p, string name, string server)
		{
			Talk t = PostOf(p).talks.FirstOrDefault(x => x.name == name);
			if (t == null)
			{
				t = new Talk { name = name, server = server, status = 1 };
				PostOf(p).talks.Add(t);
			}
			return t;
		}

		/// <summary>
		/// The line goes into both sides' conversation; the receiver hears of it unread.
		/// 84 no such role, 87 oneself.
		/// </summary>
		static IExtensible OnWriteWhisper(Call c)
		{
			messages.up.WriteWhisper write = c.Request<messages.up.WriteWhisper>();
			KeyValuePair<string, PlayGame> to = RoleNamed(write.name);
			if (to.Value == null || to.Value == c.player)
			{
				c.status = to.Value == null ? 84 : 87;
				return null;
			}
			WhisperData line = new WhisperData { name = c.player.name, server = c.player.server, msg = write.msg, createTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
			TalkWith(c.player, to.Value.name, to.Value.server).lines.Add(line);
			Talk theirs = TalkWith(to.Value, c.player.name, c.player.server);
			theirs.lines.Add(line);
			theirs.status = 0;
			CountUnread(to.Value);
			Push(to.Key, "MailUpdate", new MailUpdate { sysUnread = to.Value.sysUnread, roleUnread = to.Value.roleUnread });
			WriteWhisper sent = new WriteWhisper { name = to.Value.name, server = to.Value.server };
			sent.chatList.Add(line);
			return sent;
		}

		static IExtensible OnDeleteWhisper(Call c)
		{
			PostOf(c.player).talks.RemoveAll(t => t.name == c.Request<messages.up.DeleteWhisper>().name);
			CountUnread(c.player);
			return null;
		}

		/// <summary>
		/// 84 no such role, 87 oneself.
		/// </summary>
		static IExtensible OnUserFinder(Call c)
		{
			KeyValuePair<string, PlayGame> role = RoleNamed(c.Request<messages.up.UserFinder>().name);
			if (role.Value == null || role.Value == c.player)
			{
				c.status = role.Value == null ? 84 : 87;
				return null;
			}
			return new UserFinder { roleid = role.Key };
		}

		static int PowerOf(PlayGame p)
		{
			return p.shiplist.Where(s => p.masterList.Contains(s.shipid)).Sum(s => s.power);
		}

		static int QualityOf(ShipDetail ship)
		{
			return StandIn.data.param.ship.First(s => s.id == ship.id).quality;
		}

		static RankList.RankMax MaxOf(CaptainInfo captain)
		{
			return captain == null ? null : new RankList.RankMax { id = captain.id, quality = captain.quality, capacity = captain.capacity };
		}

		/// <summary>
		/// Every role's row for a rank type, best first: 6 power, 7 trade profit (the days kept),
		/// 5 high-seas fights, 3 ships by power, 4 captains by level.
		/// </summary>
		static List<RankList.RankInfo> RankRows(int type)
		{
			List<RankList.RankInfo> rows = new List<RankList.RankInfo>();
			foreach (KeyValuePair<string, PlayGame> r in players)
			{
				PlayGame p = r.Value;
				Func<RankList.RankInfo> row = () => new RankList.RankInfo { campid = p.campid, server = p.server, rolename = p.name, roleid = r.Key, roleLevel = p.roleLevel };
				ShipDetail bestShip = p.shiplist.OrderByDescending(s => s.power).FirstOrDefault();
				CaptainInfo bestCaptain = p.captainlist.OrderByDescending(x => x.quality).ThenByDescending(x => x.level).FirstOrDefault();
				switch (type)
				{
					case 3:
						rows.AddRange(p.shiplist.Select(s => {
							RankList.RankInfo info = row();
							info.id = s.id;
							info.quality = QualityOf(s);
							info.assignedId = s.shipid;
							info.power = s.power;
							info.value = s.level;
							info.captainmax = MaxOf(s.captainDetail);
							return info;
						}));
						continue;
					case 4:
						rows.AddRange(p.captainlist.Select(x => {
							RankList.RankInfo info = row();
							info.id = x.id;
							info.quality = x.quality;
							info.capacity = x.capacity;
							info.assignedId = x.captainid;
							info.power = x.attackAdd + x.defenseAdd;
							info.value = x.level;
							info.kungfulist.AddRange(x.kungfulist);
							return info;
						}));
						continue;
				}
				RankList.RankInfo role = row();
				role.power = PowerOf(p);
				role.shipmax = bestShip == null ? null : new RankList.RankMax { id = bestShip.id, quality = QualityOf(bestShip) };
				role.captainmax = MaxOf(bestCaptain);
				if (type == 7)
				{
					role.value = Trade.days.Sum(d => d.ContainsKey(r.Key) ? d[r.Key].profit : 0);
					role.value2 = p.shiplist.Where(s => p.masterList.Contains(s.shipid)).Sum(s => s.volume);
				}
				else if (type == 5)
				{
					// win is fighter1's: 1 won, -1 sunk.
					List<int> pvp = records.Values.Where(f => f.Key.isPvp && (f.Key.fighter1.name == p.name || f.Key.fighter2.name == p.name))
						.Select(f => f.Key.fighter1.name == p.name ? f.Value.win : -f.Value.win).ToList();
					role.value = pvp.Count;
					role.value3 = pvp.Count == 0 ? 0 : pvp.Count(w => w == 1) * 100 / pvp.Count;
				}
				rows.Add(role);
			}
			List<RankList.RankInfo> sorted = rows.OrderByDescending(x => type == 7 || type == 5 || type == 4 ? x.value : x.power).ToList();
			for (int i = 0; i < sorted.Count; i++) sorted[i].rank = i + 1;
			return sorted;
		}

		/// <summary>
		/// A page of ten rows; userorder is the player's best row.
		/// </summary>
		static IExtensible OnRankList(Call c)
		{
			messages.up.RankList req = c.Request<messages.up.RankList>();
			List<RankList.RankInfo> rows = RankRows(req.type);
			RankList reply = new RankList { type = req.type, pagecount = Math.Max(1, (rows.Count + RANK_ROWS - 1) / RANK_ROWS) };
			reply.pagenum = Math.Max(1, Math.Min(req.pagenum, reply.pagecount));
			reply.userorder = rows.FindIndex(x => x.roleid == c.roleid) + 1;
			reply.ranklist.AddRange(rows.Skip((reply.pagenum - 1) * RANK_ROWS).Take(RANK_ROWS));
			return reply;
		}

		static IExtensible OnShipBrief(Call c)
		{
			messages.up.ShipBrief req = c.Request<messages.up.ShipBrief>();
			PlayGame p = Find(req.roleid);
			ShipDetail ship = p == null ? null : p.shiplist.FirstOrDefault(s => s.shipid == req.assignedId);
			if (ship == null)
			{
				c.status = p == null ? 84 : 1;
				return null;
			}
			return new ShipBrief { server = p.server, name = p.name, campid = p.campid, shipDetail = ship };
		}

		static IExtensible OnCaptainBrief(Call c)
		{
			messages.up.CaptainBrief req = c.Request<messages.up.CaptainBrief>();
			PlayGame p = Find(req.roleid);
			CaptainInfo captain = p == null ? null : p.captainlist.FirstOrDefault(x => x.captainid == req.assignedId);
			if (captain == null)
			{
				c.status = p == null ? 84 : 1;
				return null;
			}
			ShipDetail ship = p.shiplist.FirstOrDefault(s => s.shipid == captain.shipid);
			return new CaptainBrief { server = p.server, name = p.name, campid = p.campid, captainDetail = captain, shipsn = ship == null ? 0 : ship.id };
		}
	}
}
