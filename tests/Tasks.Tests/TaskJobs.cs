using System.Linq;
using managers;
using messages.down;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Tasks, activities and tutorial dialogues, in one program run.</summary>
	[Collection("game")]
	[TestCaseOrderer("Game.Tests.ByName", "Tasks.Tests")]
	public partial class Jobs
	{
		private readonly GameFixture game;
		private const string Main = "uiCanvas/mainui";
		private const string TaskPanel = "uiCanvas/task(Clone)";

		public Jobs(GameFixture game)
		{
			this.game = game;
		}

		/// <summary>Taps a child that shares its name with its siblings (cloned tabs).</summary>
		private void Tap(string parent, int child)
		{
			game.Until(() => game.Find(parent) != null && Player.Host.Click(game.Find(parent).transform.GetChild(child).gameObject), "a tap on " + parent + "/" + child);
			game.Frames(2);
		}

		/// <summary>The server's side: what the real server sends when the player's tasks move on.</summary>
		private static PlayGame ServerPlayer
		{
			get { return Server.Game.Find(Proxies.conf.roleid); }
		}

		private static void Push(string cmd, ProtoBuf.IExtensible msg)
		{
			Server.Game.Push(Proxies.conf.roleid, cmd, msg);
		}

		[Fact]
		public void J38_TasksSubmitSwapGoAndTrack()
		{
			game.EnterGame();
			// The activities open with the first main task's story (job 51).
			Assert.Null(game.Find(Main + "/bottom/btnsV/content/actBtn"));
			// The announcements open on their own at the first login.
			game.Click("uiCanvas/mail(Clone)/bg/closeBtn");
			Assert.Equal("前往白沙港", game.Text(Main + "/task/0/intro"));
			Assert.Equal("出售货物，还需3次", game.Text(Main + "/task/1/intro"));
			game.Click(Main + "/top/taskBtn");
			Assert.Equal("出售货物3次，还需3次", game.Text(TaskPanel + "/day/intro0"));
			// The daily guide leaves the main screen and comes back, and the choice is saved.
			game.Click(TaskPanel + "/toggle");
			game.Until(() => game.Find(Main + "/task/1") == null, "the daily guide to go");
			game.Until(() => Server.StandIn.Received.OfType<messages.up.MySave>().Any(m => m.data1[2] == 0), "the choice saved");
			game.Click(TaskPanel + "/toggle");
			game.Until(() => game.Find(Main + "/task/1") != null, "the daily guide back");

			// The day's free swap of the bounty, then a paid one; each new bounty pops up.
			game.Click(TaskPanel + "/tab/0(Clone)#2");
			Assert.Equal("$3000", game.Text(TaskPanel + "/wanted/bonusTxt"));
			game.Click(TaskPanel + "/wanted/refreshBtn");
			game.Click("uiCanvas/Alert(Clone)/okBtn");
			Assert.Equal("雇佣船长2名，还需2名", game.Text("uiCanvas/tasknew(Clone)/task0/introTxt"));
			game.Click("uiCanvas/tasknew(Clone)");
			Assert.Equal("G30", game.Text(TaskPanel + "/wanted/bonusTxt"));
			game.Click(TaskPanel + "/wanted/refreshBtn");
			Assert.Equal("每日只能更换一个悬赏任务, 是否使用金币强制刷新?", game.Text("uiCanvas/MoneyAlert(Clone)/txt"));
			game.Click("uiCanvas/MoneyAlert(Clone)/btn0");
			Assert.Equal("交付货物5件0", game.Text("uiCanvas/tasknew(Clone)/task0/introTxt"));
			game.Click("uiCanvas/tasknew(Clone)");
			game.Until(() => game.Find("uiCanvas/tasknew(Clone)") == null, "the popup to go");
			Assert.Equal("$3000", game.Text(TaskPanel + "/wanted/bonusTxt"));
			Assert.Equal(290, Proxies.player.vo.tongbao);

			// The server finds every task done and hands out a new bounty.
			PlayGame p = ServerPlayer;
			TaskUpdate update = new TaskUpdate { updateMainTask = p.mainTask };
			update.updateDailyTask.Add(p.dailyTask[0]);
			update.updateRewardTask.Add(p.rewardTask[0]);
			update.updateAchievement.Add(p.achievement[0]);
			foreach (TaskInfo t in new[] { p.mainTask, p.dailyTask[0], p.rewardTask[0], p.achievement[0] }) t.status = 2;
			TaskInfo bounty = new TaskInfo { id = 202, status = 1, isNew = true };
			p.rewardTask.Add(bounty);
			update.updateRewardTask.Add(bounty);
			Push("TaskUpdate", update);
			Assert.Equal("雇佣船长2名，还需2名", game.Text("uiCanvas/tasknew(Clone)/task0/introTxt"));
			game.Click("uiCanvas/tasknew(Clone)");
			Assert.NotNull(game.Find(Main + "/top/taskBtn/point"));

			game.Click(TaskPanel + "/wanted/btn1");
			Tap(TaskPanel + "/tab", 1);
			game.Click(TaskPanel + "/day/btnOk0");
			game.Click(TaskPanel + "/tab/0(Clone)#3");
			game.Click(TaskPanel + "/day/btnOk0");
			game.Until(() => game.Find(TaskPanel + "/day/doneSp0") != null, "the achievement handed in");
			game.Click(TaskPanel + "/bg/closeBtn");
			game.Click(Main + "/task/0");
			game.Until(() => game.Text(Main + "/task/0/intro") == "贵族等级达到6级", "the next main task");
			Assert.Equal("60K", game.Text(Main + "/info/moneyTxt"));
			Assert.Null(game.Find(Main + "/top/taskBtn/point"));

			// "Go" on the tracked daily task opens the tavern, where captains are hired.
			game.Click(Main + "/task/1");
			game.Until(() => game.Find("uiCanvas/hire(Clone)") != null, "the tavern");
			game.Click("uiCanvas/hire(Clone)/bg/closeBtn");
		}

		[Fact]
		public void J39_WeeklyActivities()
		{
			const string act = "uiCanvas/actWeek(Clone)";
			const string body = act + "/body/view/content";
			game.Click(Main + "/bottom/btnsV/content/actBtn");
			game.Click("uiCanvas/actMenu(Clone)/btn0");
			Tap(act + "/mainTab", 0);
			Assert.Equal("黑胡子1世", game.Text(body + "/boss/bossTxt"));
			Tap(act + "/mainTab", 2);
			Assert.Equal("<color=#00FF00>丝绸</color>", game.Text(body + "/business/name0"));
			Assert.Equal("<b><size=60>2.0</size></b> 倍利润", game.Text(body + "/business/p0"));
			Tap(act + "/mainTab", 4);
			Assert.Equal("进入副本", game.Text(body + "/fuben/enterTxt"));

			// Today's activity starts, then the new week's list ends it.
			int day = (int)Proxies.player.GetNow().DayOfWeek;
			day = day == 0 ? 7 : day;
			Tap(act + "/mainTab", day - 1);
			Assert.Null(game.Find(body + "/stateTxt"));
			ActInfo today = ServerPlayer.actlist.First(a => a.id == Server.StandIn.data.param.activity.First(x => x.weekday == day).id);
			today.status = 1;
			Push("ActUpdate", new ActUpdate { id = today.id, status = 1 });
			Assert.Equal("正在进行", game.Text(body + "/stateTxt"));
			Assert.NotNull(game.Find(Main + "/bottom/btnsV/content/actBtn/point"));
			today.status = 2;
			ActWeekUpdate week = new ActWeekUpdate();
			week.actlist.AddRange(ServerPlayer.actlist);
			Push("ActWeekUpdate", week);
			game.Until(() => game.Find(body + "/stateTxt") == null, "the activity to end");
			Assert.Null(game.Find(Main + "/bottom/btnsV/content/actBtn/point"));
			game.Click(act + "/bg/closeBtn");
		}

		[Fact]
		public void J40_LimitedTimeActivitiesAndLoginAward()
		{
			const string act = "uiCanvas/actWeek(Clone)";
			const string body = act + "/body/view/content";
			game.Click(Main + "/bottom/btnsV/content/actBtn");
			game.Click("uiCanvas/actMenu(Clone)/btn1");
			Assert.Equal("限时活动", game.Text(act + "/titleTxt"));
			Assert.Equal("七日登录", game.Text(body + "/nameTxt"));
			Tap(body + "/award/btnGroup", 0);
			game.Until(() => game.Find(body + "/award/txtG/0/awardTxt") != null, "the award claimed");
			game.Until(() => game.Text(Main + "/info/moneyTxt") == "65K", "the award's money");
			Assert.Null(game.Find(body + "/award/btnGroup/0(Clone)"));

			// The dungeon opens while the list is away; the next look shows it open.
			Tap(act + "/tabs/view/content/tab", 1);
			Assert.Equal("活动即将开始", game.Text(body + "/fuben/statusTxt"));
			Push("TimedActUpdate", new TimedActUpdate { id = 2, status = 1 });
			game.Until(() => Proxies.act.timedActData.actlist.Last().status == 1, "the dungeon to open");
			game.Click(act + "/bg/closeBtn");
			game.Click(Main + "/bottom/btnsV/content/actBtn");
			game.Click("uiCanvas/actMenu(Clone)/btn1");
			Assert.Equal("进入副本", game.Text(body + "/fuben/enterTxt"));
			game.Click(act + "/bg/closeBtn");
		}

		[Fact]
		public void J51_StoryDialoguesInTheirThreeModes()
		{
			const string dialog = "uiCanvas/dialog";
			const string line = dialog + "/intro/introTxt";
			// The first main task's story began when it was done, and its first line opened the activities.
			Assert.Equal("主线任务完成了！港口贴出了新的活动告示。", game.Text(line));
			Assert.NotNull(game.Find(Main + "/bottom/btnsV/content/actBtn"));
			// Dark: any tap goes on.
			game.Click(dialog);
			Assert.Equal("船长，我们抵达白沙港了！", game.Text(line));
			Assert.Null(game.Find(dialog + "/arrow"));
			// None: the tap passes through and goes on.
			game.Click(dialog);
			Assert.Equal("去交易所看看这里的货物吧。", game.Text(line));
			Assert.NotNull(game.Find(dialog + "/arrow"));
			// Arrow: only a tap on the marked place goes on.
			game.Click(dialog);
			Assert.Equal("去交易所看看这里的货物吧。", game.Text(line));
			Input.mousePosition = framework.Core.uiCamera.WorldToScreenPoint(game.Find(dialog + "/kk").transform.position);
			game.Click(dialog);
			Input.mousePosition = Vector3.zero;
			Assert.Null(game.Find(dialog));
			game.Until(() => Server.StandIn.Received.OfType<messages.up.MySave>().Any(m => m.data2.SequenceEqual(new[] { 3, 1, 2 })), "the lines seen to be saved");
		}
	}
}
