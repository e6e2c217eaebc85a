// Stand-in for the game server: tasks, weekly and limited-time activities.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using managers.constant;
using messages.down;
using ProtoBuf;
using protobufdata;

namespace Server
{
	/// <summary>
	/// TaskInfo.status: 1 under way, 2 done and waiting to be handed in, 3 handed in. The
	/// player's actions move the tasks on where they happen (TaskProgress and the calls named
	/// after the action); these handlers hand in, reward and swap.
	/// </summary>
	public static partial class Game
	{
		/// <summary>
		/// What a player's activities keep: the week the statuses in actlist are of, the
		/// limited-time statuses last told (null until TimedActUI), the login award's days
		/// claimed and the day of the last, and the damage dealt to each NPC captain (fooId).
		/// </summary>
		class Acts
		{
			public DateTime week;
			public List<int> timed;
			public int loginDays;
			public DateTime claimed;
			public readonly Dictionary<int, int> damage = new Dictionary<int, int>();
		}

		static readonly Dictionary<PlayGame, Acts> acts = new Dictionary<PlayGame, Acts>();
		/// <summary>
		/// Each second the activities that open or end are pushed to the players online.
		/// </summary>
		static readonly Timer actClock = new Timer(ActTick, null, 1000, 1000);

		static Acts ActsOf(PlayGame p)
		{
			Acts a;
			if (!acts.TryGetValue(p, out a))
			{
				a = acts[p] = new Acts();
			}
			return a;
		}

		/// <summary>
		/// The player has done what tasks of this type count, as TaskProxy.GetIntro reads their
		/// param: 1 arrive in city param[0], 5 buy goods param[0], 7 hold role level param[0];
		/// the others count n at a time up to param[0] (3 sales, 6 goods sold, 9 captains hired,
		/// 18 arrivals in port). Each task under way of the type moves on and is done (status 2)
		/// at its target; the client hears of those that moved (TaskUpdate).
		/// </summary>
		static void TaskProgress(Call c, int type, int id = 0, int n = 1)
		{
			PlayGame p = c.player;
			TaskUpdate update = new TaskUpdate();
			if (Step(p, StandIn.data.param.main_task, p.mainTask, type, id, n))
			{
				update.updateMainTask = Serializer.DeepClone(p.mainTask);
			}
			update.updateDailyTask.AddRange(p.dailyTask.Where(t => Step(p, StandIn.data.param.daily_task, t, type, id, n)).Select(t => Serializer.DeepClone(t)));
			update.updateRewardTask.AddRange(p.rewardTask.Where(t => Step(p, StandIn.data.param.reward_task, t, type, id, n)).Select(t => Serializer.DeepClone(t)));
			update.updateAchievement.AddRange(p.achievement.Where(t => Step(p, StandIn.data.param.achievement, t, type, id, n)).Select(t => Serializer.DeepClone(t)));
			if (update.updateMainTask != null || update.updateDailyTask.Count + update.updateRewardTask.Count + update.updateAchievement.Count > 0)
			{
				c.Push("TaskUpdate", update);
			}
		}

		static bool Step(PlayGame p, List<Param.Task> table, TaskInfo info, int type, int id, int n)
		{
			Param.Task row = table.FirstOrDefault(t => t.id == info.id);
			if (info.status > 1 || row == null || row.type != type)
			{
				return false;
			}
			int target = row.param[0];
			switch (type)
			{
				case TaskType.TYPE_1:
				case TaskType.TYPE_5:
					if (id != row.param[0]) return false;
					info.num = target = 1;
					break;
				case TaskType.TYPE_7:
					if (p.roleLevel < target) return false;
					info.num = p.roleLevel;
					break;
				default:
					info.num += n;
					break;
			}
			if (info.num >= target) info.status = 2;
			return true;
		}

		/// <summary>
		/// Into a city's port, sailing or at once.
		/// </summary>
		static void InPort(Call c, int cityid)
		{
			TaskProgress(c, TaskType.TYPE_1, cityid);
			TaskProgress(c, TaskType.TYPE_18);
		}

		/// <summary>
		/// One sale of this many goods.
		/// </summary>
		static void Sold(Call c, int goods)
		{
			TaskProgress(c, TaskType.TYPE_3);
			TaskProgress(c, TaskType.TYPE_6, 0, goods);
		}

		static void Bought(Call c, int goodsid)
		{
			TaskProgress(c, TaskType.TYPE_5, goodsid);
		}

		static void Hired(Call c)
		{
			TaskProgress(c, TaskType.TYPE_9);
		}

		/// <summary>
		/// The role's level follows its experience (honor) through level.json: a level is held
		/// from its honor on.
		/// </summary>
		static void LevelUp(Call c)
		{
			PlayGame p = c.player;
			int level = p.roleLevel;
			Param.Level next;
			while ((next = Trade.Level(p.roleLevel + 1)) != null && p.honor >= next.honor)
			{
				p.roleLevel++;
			}
			if (p.roleLevel != level) TaskProgress(c, TaskType.TYPE_7);
		}

		/// <summary>
		/// The task's reward: money, gold, experience (honor) and items; returns the items
		/// changed.
		/// </summary>
		static List<UpdateItem> TaskReward(Call c, Param.Task row)
		{
			PlayGame p = c.player;
			p.money += row.money;
			p.feiqian += row.feiqian;
			p.honor += row.honor;
			List<UpdateItem> items = new List<UpdateItem>();
			foreach (Param.ItemCount item in row.item)
			{
				Yard.Give(p, item.itemsn, item.count, items);
			}
			LevelUp(c);
			return items;
		}

		static TaskInfo DoneTask(List<TaskInfo> list, int id, Call c)
		{
			TaskInfo info = list.FirstOrDefault(t => t.id == id);
			if (info == null || info.status != 2)
			{
				c.status = info == null ? 99 : 102;
				return null;
			}
			return info;
		}

		/// <summary>
		/// The next main task starts, done at once when the role already holds what it asks; with
		/// none left the last stays as handed in.
		/// </summary>
		static IExtensible OnMainTaskSubmit(Call c)
		{
			PlayGame p = c.player;
			if (p.mainTask.status != 2)
			{
				c.status = 102;
				return null;
			}
			Param.Task row = StandIn.data.param.main_task.First(t => t.id == p.mainTask.id);
			MainTaskSubmit reply = new MainTaskSubmit { updateMainTask = new TaskInfo { id = row.id, status = 3 } };
			p.mainTask = row.next_id == 0 ? reply.updateMainTask : new TaskInfo { id = row.next_id, status = 1 };
			reply.nextMainTask = Serializer.DeepClone(p.mainTask);
			reply.updateItem.AddRange(TaskReward(c, row));
			TaskProgress(c, TaskType.TYPE_7);
			return reply;
		}

		static IExtensible OnDailyTaskSubmit(Call c)
		{
			TaskInfo info = DoneTask(c.player.dailyTask, c.Request<messages.up.DailyTaskSubmit>().id, c);
			if (info == null) return null;
			c.player.dailyTask.Remove(info);
			info.status = 3;
			DailyTaskSubmit reply = new DailyTaskSubmit { updateDailyTask = info };
			reply.updateItem.AddRange(TaskReward(c, StandIn.data.param.daily_task.First(t => t.id == info.id)));
			return reply;
		}

		/// <summary>
		/// A new bounty follows the one handed in: the first the player neither holds nor has
		/// just handed in.
		/// </summary>
		static IExtensible OnRewardTaskSubmit(Call c)
		{
			PlayGame p = c.player;
			TaskInfo info = DoneTask(p.rewardTask, c.Request<messages.up.RewardTaskSubmit>().id, c);
			if (info == null) return null;
			p.rewardTask.Remove(info);
			info.status = 3;
			RewardTaskSubmit reply = new RewardTaskSubmit { updateRewardTask = info };
			reply.updateItem.AddRange(TaskReward(c, StandIn.data.param.reward_task.First(t => t.id == info.id)));
			Param.Task row = StandIn.data.param.reward_task.FirstOrDefault(t => t.id != info.id && !p.rewardTask.Any(r => r.id == t.id));
			if (row != null)
			{
				TaskInfo next = new TaskInfo { id = row.id, status = 1 };
				p.rewardTask.Add(next);
				TaskUpdate update = new TaskUpdate();
				update.updateRewardTask.Add(new TaskInfo { id = row.id, status = 1, isNew = true });
				c.Push("TaskUpdate", update);
			}
			return reply;
		}

		/// <summary>
		/// Achievements stay listed once handed in.
		/// </summary>
		static IExtensible OnAchievementSubmit(Call c)
		{
			TaskInfo info = DoneTask(c.player.achievement, c.Request<messages.up.AchievementSubmit>().id, c);
			if (info == null) return null;
			info.status = 3;
			AchievementSubmit reply = new AchievementSubmit { updateAchievement = info };
			reply.updateItem.AddRange(TaskReward(c, StandIn.data.param.achievement.First(t => t.id == info.id)));
			return reply;
		}

		/// <summary>
		/// The day's swap is free; once it is used (isRewardChanged) only a forced swap goes, for
		/// reward_task_cost gold. The new bounty is the first one the player does not hold.
		/// </summary>
		static IExtensible OnRewardTaskChange(Call c)
		{
			messages.up.RewardTaskChange req = c.Request<messages.up.RewardTaskChange>();
			PlayGame p = c.player;
			TaskInfo old = p.rewardTask.FirstOrDefault(t => t.id == req.id);
			Param.Task row = StandIn.data.param.reward_task.FirstOrDefault(t => !p.rewardTask.Any(r => r.id == t.id));
			if (old == null || row == null || p.isRewardChanged && !req.isForced)
			{
				c.status = old == null || row == null ? 99 : 1;
				return null;
			}
			if (p.isRewardChanged)
			{
				int cost = (int)StandIn.data.param.variable.First(v => v.name == "reward_task_cost").value;
				if (p.tongbao < cost)
				{
					c.status = 18;
					return null;
				}
				p.tongbao -= cost;
			}
			p.isRewardChanged = true;
			TaskInfo next = new TaskInfo { id = row.id, status = 1 };
			p.rewardTask[p.rewardTask.IndexOf(old)] = next;
			return new RewardTaskChange { oldId = old.id, updateRewardTask = next, isRewardChanged = true };
		}

		/// <summary>
		/// A weekly activity (Param.Activity) by the clock: open (1) on its weekday, Monday 1 to
		/// Sunday 7, from its start to its end time; ended (2) after that until the week is out;
		/// 0 before.
		/// </summary>
		static int WeekStatus(Param.Activity row, DateTime now)
		{
			int day = now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)now.DayOfWeek;
			TimeSpan start = new TimeSpan(row.starttime[0], row.starttime[1], row.starttime[2]);
			TimeSpan end = new TimeSpan(row.endtime[0], row.endtime[1], row.endtime[2]);
			if (row.weekday < day || row.weekday == day && now.TimeOfDay >= end) return 2;
			return row.weekday == day && now.TimeOfDay >= start ? 1 : 0;
		}

		/// <summary>
		/// A limited-time activity by its dates: 0 before, 1 open, 2 ended.
		/// </summary>
		static int TimedStatus(TimedActUI.TimedActInfo act, DateTime now)
		{
			return now < DateTime.Parse(act.starttime, CultureInfo.InvariantCulture) ? 0 : now < DateTime.Parse(act.endtime, CultureInfo.InvariantCulture) ? 1 : 2;
		}

		static TimedActUI TimedActs(DateTime now)
		{
			TimedActUI ui = StandIn.data.Reply<TimedActUI>("act", "TimedActUI");
			foreach (TimedActUI.TimedActInfo act in ui.actlist)
			{
				act.status = TimedStatus(act, now);
			}
			return ui;
		}

		/// <summary>
		/// Sets the player's weekly activities (actlist) and login award (timedLoginStatus: 1
		/// today's to claim while the login activity is open, 2 claimed today) as the clock has
		/// them; returns the activities whose status changed.
		/// </summary>
		static List<ActInfo> OpenActs(PlayGame p)
		{
			DateTime now = DateTime.Now;
			Acts a = ActsOf(p);
			a.week = now.Date.AddDays(-(((int)now.DayOfWeek + 6) % 7));
			List<ActInfo> changed = new List<ActInfo>();
			foreach (ActInfo info in p.actlist)
			{
				Param.Activity row = StandIn.data.param.activity.FirstOrDefault(r => r.id == info.id);
				int status = row == null ? info.status : WeekStatus(row, now);
				if (status == info.status) continue;
				info.status = status;
				changed.Add(info);
			}
			bool loginOpen = TimedActs(now).actlist.Any(t => t.type == 12 && t.status == 1);
			int days = StandIn.data.Reply<TimedLoginWatch>("act", "TimedLoginWatch").awardlist.Count;
			p.timedLoginStatus = a.claimed == now.Date ? 2 : loginOpen && a.loginDays < days ? 1 : 0;
			return changed;
		}

		/// <summary>
		/// Tells each player online of the activities that opened or ended since: a new week's
		/// whole list (ActWeekUpdate), else each weekly one (ActUpdate), and each limited-time one
		/// once the client has the list (TimedActUpdate).
		/// </summary>
		static void ActTick(object state)
		{
			List<KeyValuePair<string, IExtensible>> pushes = new List<KeyValuePair<string, IExtensible>>();
			try
			{
				lock (sync)
				{
					if (StandIn.data == null) return;
					TimedActUI timed = TimedActs(DateTime.Now);
					foreach (string roleid in connections.Keys)
					{
						PlayGame p;
						Acts a;
						if (!players.TryGetValue(roleid, out p) || !acts.TryGetValue(p, out a) || a.week == default(DateTime)) continue;
						DateTime week = a.week;
						List<ActInfo> changed = OpenActs(p);
						if (week != a.week)
						{
							ActWeekUpdate all = new ActWeekUpdate();
							all.actlist.AddRange(p.actlist.Select(t => Serializer.DeepClone(t)));
							pushes.Add(new KeyValuePair<string, IExtensible>(roleid, all));
						}
						else
						{
							pushes.AddRange(changed.Select(info => new KeyValuePair<string, IExtensible>(roleid, new ActUpdate { id = info.id, status = info.status })));
						}
						for (int i = 0; a.timed != null && i < a.timed.Count && i < timed.actlist.Count; i++)
						{
							if (a.timed[i] == timed.actlist[i].status) continue;
							a.timed[i] = timed.actlist[i].status;
							pushes.Add(new KeyValuePair<string, IExtensible>(roleid, new TimedActUpdate { id = timed.actlist[i].id, status = a.timed[i] }));
						}
					}
				}
				foreach (KeyValuePair<string, IExtensible> push in pushes)
				{
					Push(push.Key, push.Value.GetType().Name, push.Value);
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("server: activities: " + e);
			}
		}

		/// <summary>
		/// A fight against an NPC captain counts the player's damage to him, the boss of the
		/// boss activities he leads (ActInfo.fooId).
		/// </summary>
		static void BossDamage(PlayGame p, Pk pk)
		{
			if (pk.fighter2.foo != FooType.TYPE_NPC) return;
			Dictionary<int, int> damage = ActsOf(p).damage;
			damage[pk.fighter2.fooId] = damage.GetValueOrDefault(pk.fighter2.fooId) + pk.actionlist.Where(a => a.id == pk.fighter1.id).Sum(a => a.damage);
		}

		/// <summary>
		/// The boss as the player's activity list has it, and the players this server holds by
		/// the damage they have dealt him.
		/// </summary>
		static IExtensible OnActBossWatch(Call c)
		{
			int id = c.Request<messages.up.ActBossWatch>().id;
			ActInfo act = c.player.actlist.FirstOrDefault(a => a.id == id);
			if (act == null)
			{
				c.status = 1;
				return null;
			}
			ActBossWatch reply = new ActBossWatch { id = act.id, fooId = act.fooId, num = act.num, money = act.money };
			List<KeyValuePair<PlayGame, int>> dealt = players.Values.Where(acts.ContainsKey)
				.Select(p => new KeyValuePair<PlayGame, int>(p, acts[p].damage.GetValueOrDefault(act.fooId))).Where(d => d.Value > 0).OrderByDescending(d => d.Value).ToList();
			foreach (KeyValuePair<PlayGame, int> d in dealt)
			{
				reply.ranklist.Add(new ActBossWatch.RankInfo { rank = reply.ranklist.Count + 1, server = d.Key.server, rolename = d.Key.name, damage = d.Value });
			}
			reply.damageSum = dealt.Sum(d => d.Value);
			return reply;
		}

		/// <summary>
		/// The limited-time activities with their statuses by their dates, as the player is now
		/// told of them.
		/// </summary>
		static IExtensible OnTimedActUI(Call c)
		{
			TimedActUI ui = TimedActs(DateTime.Now);
			ActsOf(c.player).timed = ui.actlist.Select(t => t.status).ToList();
			return ui;
		}

		/// <summary>
		/// One award a day: the days claimed show 2, today's 1 while the player's timedLoginStatus
		/// is 1.
		/// </summary>
		static IExtensible OnTimedLoginWatch(Call c)
		{
			TimedLoginWatch reply = StandIn.data.Reply<TimedLoginWatch>("act", "TimedLoginWatch");
			int days = ActsOf(c.player).loginDays;
			for (int i = 0; i < reply.awardlist.Count; i++)
			{
				reply.awardlist[i].status = i < days ? 2 : i == days && c.player.timedLoginStatus == 1 ? 1 : 0;
			}
			return reply;
		}

		static IExtensible OnTimedLoginAward(Call c)
		{
			List<TimedLoginWatch.AwardInfo> list = StandIn.data.Reply<TimedLoginWatch>("act", "TimedLoginWatch").awardlist;
			Acts a = ActsOf(c.player);
			if (c.player.timedLoginStatus != 1 || a.loginDays >= list.Count)
			{
				c.status = 106;
				return null;
			}
			TimedLoginWatch.AwardInfo award = list[a.loginDays];
			PlayGame p = c.player;
			p.money += award.money;
			p.feiqian += award.feiqian;
			p.honor += award.honor;
			p.shell += award.shell;
			p.snum += award.sellNum;
			p.fbnum += award.fbNum;
			a.loginDays++;
			a.claimed = DateTime.Now.Date;
			p.timedLoginStatus = 2;
			LevelUp(c);
			return new TimedLoginAward { status = 2 };
		}
	}
}
