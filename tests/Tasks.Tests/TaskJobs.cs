using System;
using System.Linq;
using managers;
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
		[Fact]
		public void J38_TasksSubmitSwapGoAndTrack()
		{
			const string hire = "uiCanvas/hire(Clone)";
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

			// The day's free swap of the bounty; the new bounty pops up.
			game.Click(TaskPanel + "/tab/0(Clone)#2");
			Assert.Equal("$3000", game.Text(TaskPanel + "/wanted/bonusTxt"));
			game.Click(TaskPanel + "/wanted/refreshBtn");
			game.Click("uiCanvas/Alert(Clone)/okBtn");
			Assert.Equal("雇佣船长2名，还需2名", game.Text("uiCanvas/tasknew(Clone)/task0/introTxt"));
			game.Click("uiCanvas/tasknew(Clone)");
			game.Click(TaskPanel + "/bg/closeBtn");

			// Two captains hired do the daily task and the bounty.
			game.Click(Main + "/bottom/btnsH/content/hireBtn");
			game.Click(hire + "/heroBig/btn");
			game.Until(() => game.Text(hire + "/numTxt") == "已有船长:3/10", "a captain hired");
			game.Click(hire + "/btnGroupLite/0");
			game.Until(() => game.Text(Main + "/task/1/intro") == "<color=#00FF00>招募船长，还需0次</color>", "the daily task done");
			Assert.NotNull(game.Find(Main + "/top/taskBtn/point"));
			game.Click(hire + "/bg/closeBtn");

			// Handed in, the bounty brings a new one, then the daily task; a second swap is paid for.
			game.Click(Main + "/top/taskBtn");
			game.Click(TaskPanel + "/tab/0(Clone)#2");
			Assert.Equal("G30", game.Text(TaskPanel + "/wanted/bonusTxt"));
			game.Click(TaskPanel + "/wanted/btn1");
			Assert.Equal("交付货物5件(0%)", game.Text("uiCanvas/tasknew(Clone)/task0/introTxt"));
			game.Click("uiCanvas/tasknew(Clone)");
			Assert.Equal("330", game.Text(Main + "/info/tongbaoTxt"));
			game.Tap(TaskPanel + "/tab", 1);
			game.Click(TaskPanel + "/day/btnOk1");
			game.Until(() => game.Text(Main + "/info/moneyTxt") == "31K", "the daily task's money");
			game.Click(TaskPanel + "/tab/0(Clone)#2");
			game.Click(TaskPanel + "/wanted/refreshBtn");
			Assert.Equal("每日只能更换一个悬赏任务, 是否使用金币强制刷新?", game.Text("uiCanvas/MoneyAlert(Clone)/txt"));
			game.Click("uiCanvas/MoneyAlert(Clone)/btn0");
			Assert.Equal("雇佣船长2名，还需2名", game.Text("uiCanvas/tasknew(Clone)/task0/introTxt"));
			game.Click("uiCanvas/tasknew(Clone)");
			game.Until(() => game.Find("uiCanvas/tasknew(Clone)") == null, "the popup to go");
			Assert.Equal(290, Proxies.player.vo.tongbao);
			game.Click(TaskPanel + "/bg/closeBtn");

			// Arriving at 白沙港 at once does the main task; handed in, its experience raises the level and the next one shows.
			game.Click(Main + "/top/mapBtn");
			game.Click("uiCanvas/minimap(Clone)/items/city3");
			game.Click("uiCanvas/minimapCityIntro(Clone)/btn2");
			game.Until(() => game.Text("sceneCanvas/nameTxt") == "白沙港", "the arrival");
			Assert.Equal("<color=#00FF00>前往白沙港</color>", game.Text(Main + "/task/0/intro"));
			game.Click(Main + "/task/0");
			game.Until(() => game.Text(Main + "/task/0/intro") == "贵族等级达到7级", "the next main task");
			Assert.Equal("6", game.Text(Main + "/info/lvTxt"));
			Assert.Equal("32K", game.Text(Main + "/info/moneyTxt"));
			Assert.Null(game.Find(Main + "/top/taskBtn/point"));
			// The arrival counts one of the achievement's three voyages.
			game.Click(Main + "/top/taskBtn");
			game.Click(TaskPanel + "/tab/0(Clone)#3");
			Assert.Equal("完成航行3次(33%)", game.Text(TaskPanel + "/day/intro0"));
			game.Click(TaskPanel + "/bg/closeBtn");

			// "Go" on the tracked daily task opens trade navigation, where goods are sold.
			game.Click(Main + "/task/1");
			game.Until(() => game.Find("uiCanvas/business(Clone)") != null, "trade navigation");
			game.Click("uiCanvas/business(Clone)/bg/closeBtn");
		}

		[Fact]
		public void J39_WeeklyActivities()
		{
			const string act = "uiCanvas/actWeek(Clone)";
			const string body = act + "/body/view/content";
			// The arena's second, 独眼杰克, is Thursday's boss: a fight with him counts.
			game.Click(Main + "/bottom/btnsV/content/campFightBtn");
			game.Click("uiCanvas/campfightMenu(Clone)/btn0");
			game.Until(() => game.Find("uiCanvas/dare(Clone)/nameTxtG/0") != null && game.Text("uiCanvas/dare(Clone)/nameTxtG/0").Contains("独眼杰克"), "the arena");
			game.Click("uiCanvas/dare(Clone)/btnG/0");
			game.Until(() => game.Find("Fight(Clone)") != null, "the fight", 60);
			game.Until(() => game.Find("Fight(Clone)") == null, "the fight to close", 60);
			game.Click("uiCanvas/dare(Clone)/bg/closeBtn");

			game.Click(Main + "/bottom/btnsV/content/actBtn");
			game.Click("uiCanvas/actMenu(Clone)/btn0");
			// Each day's activity is one the weekly view fills: a boss or the double profit.
			for (int d = 0; d < 7; d++)
			{
				game.Tap(act + "/mainTab", d);
				game.Until(() => game.Find(body + "/boss") != null ^ game.Find(body + "/business") != null, "day " + (d + 1) + "'s boss or goods");
				Assert.Null(game.Find(body + "/fuben"));
			}
			// Today's activity is open, as its times say.
			int day = (int)Proxies.player.GetNow().DayOfWeek;
			day = day == 0 ? 7 : day;
			game.Tap(act + "/mainTab", day - 1);
			Assert.Equal("正在进行", game.Text(body + "/stateTxt"));
			Assert.NotNull(game.Find(Main + "/bottom/btnsV/content/actBtn/point"));
			game.Tap(act + "/mainTab", 3);
			game.Until(() => game.Find(body + "/boss/bossTxt") != null, "the boss");
			Assert.Equal("独眼杰克1世", game.Text(body + "/boss/bossTxt"));
			Assert.Equal("1", game.Text(body + "/boss/rankTxtG/0"));
			Assert.Equal("Anna", game.Text(body + "/boss/roleTxtG/0"));
			Assert.Equal("100.00%", game.Text(body + "/boss/pTxtG/0"));
			game.Tap(act + "/mainTab", 2);
			Assert.Equal("<color=#00FF00>丝绸</color>", game.Text(body + "/business/name0"));
			Assert.Equal("<b><size=60>2.0</size></b> 倍利润", game.Text(body + "/business/p0"));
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
			// The dungeon is open by its dates, so it comes first; the first entry is free.
			Assert.Equal("限时宝藏", game.Text(body + "/nameTxt"));
			Assert.Equal("正在进行", game.Text(body + "/stateTxt"));
			Assert.Equal("进入副本", game.Text(body + "/fuben/enterTxt"));
			Assert.Equal("首次进入免费", game.Text(body + "/fuben/tipsTxt"));
			// The countdown shows the real time left to its end date, hours:minutes:seconds.
			string[] left = game.Text(body + "/lefttimeTxt").Replace("后结束", "").Split(':');
			TimeSpan shown = new TimeSpan(int.Parse(left[0]), int.Parse(left[1]), int.Parse(left[2]));
			Assert.InRange((new DateTime(2030, 12, 31, 23, 59, 59) - Proxies.player.GetNow() - shown).TotalSeconds, -5, 5);

			game.Tap(act + "/tabs/view/content/tab", 0);
			Assert.Equal("七日登录", game.Text(body + "/nameTxt"));
			long money = Proxies.player.vo.money;
			game.Tap(body + "/award/btnGroup", 0);
			game.Until(() => game.Find(body + "/award/txtG/0/awardTxt") != null, "the award claimed");
			game.Until(() => Proxies.player.vo.money == money + 5000, "the award's money");
			Assert.Null(game.Find(body + "/award/btnGroup/0(Clone)"));
			Assert.Equal(2, Proxies.player.vo.timedLoginStatus);
			game.Click(act + "/bg/closeBtn");
		}

		[Fact]
		public void J51_StoryDialoguesInTheirThreeModes()
		{
			const string dialog = "uiCanvas/dialog";
			const string line = dialog + "/intro/introTxt";
			const string captain = "uiCanvas/captain(Clone)";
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
			// Arrow: only a tap on the marked place goes on (hit_pos -560,-400 from the centre, 240 by 120).
			Assert.Equal("ok", game.Run("click " + dialog + " 1500 900"));
			Assert.Equal("去交易所看看这里的货物吧。", game.Text(line));
			Assert.Equal("ok", game.Run("click " + dialog + " 400 140"));
			Assert.Null(game.Find(dialog));
			// The lines seen are saved: the first login's opening line, then this story.
			game.Until(() => Server.StandIn.Received.OfType<messages.up.MySave>().Any(m => m.data2.SequenceEqual(new[] { 4, 3, 1, 2 })), "the lines seen to be saved");

			// A captain who learns a skill has his say.
			game.Click(Main + "/bottom/btnsH/content/heroBtn");
			game.Tap(captain + "/captain/view/content/bgGroup", 2);
			Assert.Equal("<color=#00FF00>林航</color>", game.Text(captain + "/nameTxt"));
			game.Click(captain + "/icons/0");
			game.Click("uiCanvas/captainskillstudy(Clone)/btn");
			game.Until(() => game.Find(dialog) != null, "the captain's line");
			Assert.Equal("新本事到手，下回海战让海盗尝尝厉害！", game.Text(line));
			game.Click(dialog);
			Assert.Null(game.Find(dialog));
		}
	}
}
