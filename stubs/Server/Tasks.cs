// Stand-in for the game server: tasks, weekly and limited-time activities.
using System.Collections.Generic;
using System.Linq;
using messages.down;
using ProtoBuf;
using protobufdata;

namespace Server
{
	/// <summary>
	/// TaskInfo.status: 1 under way, 2 done and waiting to be handed in, 3 handed in. Progress
	/// itself is the real server's; these handlers only hand in, reward and swap.
	/// </summary>
	public static partial class Game
	{
		/// <summary>
		/// Days of the timed login award each player has claimed.
		/// </summary>
		static readonly Dictionary<PlayGame, int> timedLoginDays = new Dictionary<PlayGame, int>();

		static void TaskReward(PlayGame p, Param.Task row)
		{
			p.money += row.money;
			p.feiqian += row.feiqian;
			p.honor += row.honor;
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
		/// The next main task starts; with none left the last stays as handed in.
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
			TaskReward(p, row);
			MainTaskSubmit reply = new MainTaskSubmit { updateMainTask = new TaskInfo { id = row.id, status = 3 } };
			p.mainTask = row.next_id == 0 ? reply.updateMainTask : new TaskInfo { id = row.next_id, status = 1 };
			reply.nextMainTask = p.mainTask;
			return reply;
		}

		static IExtensible OnDailyTaskSubmit(Call c)
		{
			TaskInfo info = DoneTask(c.player.dailyTask, c.Request<messages.up.DailyTaskSubmit>().id, c);
			if (info == null) return null;
			TaskReward(c.player, StandIn.data.param.daily_task.First(t => t.id == info.id));
			c.player.dailyTask.Remove(info);
			info.status = 3;
			return new DailyTaskSubmit { updateDailyTask = info };
		}

		static IExtensible OnRewardTaskSubmit(Call c)
		{
			TaskInfo info = DoneTask(c.player.rewardTask, c.Request<messages.up.RewardTaskSubmit>().id, c);
			if (info == null) return null;
			TaskReward(c.player, StandIn.data.param.reward_task.First(t => t.id == info.id));
			c.player.rewardTask.Remove(info);
			info.status = 3;
			return new RewardTaskSubmit { updateRewardTask = info };
		}

		/// <summary>
		/// Achievements stay listed once handed in.
		/// </summary>
		static IExtensible OnAchievementSubmit(Call c)
		{
			TaskInfo info = DoneTask(c.player.achievement, c.Request<messages.up.AchievementSubmit>().id, c);
			if (info == null) return null;
			TaskReward(c.player, StandIn.data.param.achievement.First(t => t.id == info.id));
			info.status = 3;
			return new AchievementSubmit { updateAchievement = info };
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
		/// The boss as the player's activity list has it; no damage has been dealt here, so the
		/// ranking is empty.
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
			return new ActBossWatch { id = act.id, fooId = act.fooId, num = act.num, money = act.money };
		}

		static IExtensible OnTimedActUI(Call c)
		{
			return StandIn.data.Reply<TimedActUI>("act", "TimedActUI");
		}

		/// <summary>
		/// One award a day: the days claimed show 2, today's 1 while the player's timedLoginStatus
		/// is 1.
		/// </summary>
		static IExtensible OnTimedLoginWatch(Call c)
		{
			TimedLoginWatch reply = StandIn.data.Reply<TimedLoginWatch>("act", "TimedLoginWatch");
			int days;
			timedLoginDays.TryGetValue(c.player, out days);
			for (int i = 0; i < reply.awardlist.Count; i++)
			{
				reply.awardlist[i].status = i < days ? 2 : i == days && c.player.timedLoginStatus == 1 ? 1 : 0;
			}
			return reply;
		}

		static IExtensible OnTimedLoginAward(Call c)
		{
			List<TimedLoginWatch.AwardInfo> list = StandIn.data.Reply<TimedLoginWatch>("act", "TimedLoginWatch").awardlist;
			int days;
			timedLoginDays.TryGetValue(c.player, out days);
			if (c.player.timedLoginStatus != 1 || days >= list.Count)
			{
				c.status = 106;
				return null;
			}
			TimedLoginWatch.AwardInfo award = list[days];
			PlayGame p = c.player;
			p.money += award.money;
			p.feiqian += award.feiqian;
			p.honor += award.honor;
			p.shell += award.shell;
			p.snum += award.sellNum;
			p.fbnum += award.fbNum;
			timedLoginDays[p] = days + 1;
			p.timedLoginStatus = 2;
			return new TimedLoginAward { status = 2 };
		}
	}
}
