/*
 * Drives the game's chat, mail, rankings, settings, problem report, quit prompt, GM orders and
 * hidden console through its UI, checking both the screen and the messages the server records. The
 * tests share one running game through the fixture and run in name order, so each one starts where
 * the last left off: J49 uses the mail panel J48 left open, J53 uses the settings panel J52 left
 * open, and J57 counts the Escape press made in J55. Last reads the newest upstream message of a
 * type that the server has received, and Say spaces out chat lines.
 */
using System.Linq;
using managers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Chat, mail, rankings, settings and the rest of the main screen's top bar, in one program run.</summary>
	[Collection("game")]
	[TestCaseOrderer("Game.Tests.ByName", "Social.Tests")]
	public partial class Jobs
	{
		/// <summary>
		/// The one game session shared by every test in the "game" collection. Tests change its
		/// state for those that follow.
		/// </summary>
		private readonly GameFixture game;
		private const string Chat = "uiCanvas/chat/body";
		private const string Main = "uiCanvas/mainui";
		private const string Mail = "uiCanvas/mail(Clone)";
		private const string MailList = Mail + "/tabs/view/content/tabG";
		private const string RankPanel = "uiCanvas/rank(Clone)";

		public Jobs(GameFixture game)
		{
			this.game = game;
		}

		/// <summary>
		/// Returns the newest message of type T received by Server.StandIn, or the default (null
		/// for these message classes) when none has arrived. Tests use this to check what the
		/// client sent.
		/// </summary>
		private static T Last<T>()
		{
			return Server.StandIn.Received.OfType<T>().LastOrDefault();
		}

		/// <summary>Taps a child that shares its name with its siblings (cloned tabs).</summary>
		private string Input(string path)
		{
			// Reads the text of the InputField on the object at path. The mail and whisper tests
			// use it for the title or name field.
			return game.Find(path).GetComponent<UnityEngine.UI.InputField>().text;
		}

		/// <summary>Types a chat line and sends it, after the second the chat asks between lines.</summary>
		private void Say(string text, bool waitTurn = true)
		{
			// The chat refuses lines sent too close together, so by default the method waits 1.1 s
			// first. Passing false sends at once, which J46 uses to trigger the refusal and later
			// calls use when nothing was said just before.
			if (waitTurn)
			{
				System.Threading.Thread.Sleep(1100);
			}
			game.Type(Chat + "/input", text);
			game.Click(Chat + "/btn");
		}

		[Fact]
		public void J46_ChatInTheWorldAndCampChannels()
		{
			game.EnterGame();
			game.Click("uiCanvas/mail(Clone)/bg/closeBtn");
			game.Click("uiCanvas/chat/lite");
			// The sent word is masked, so the wait below looks for the asterisk form in the log.
			Say("hello fuck");
			game.Until(() => game.Text(Chat + "/scroll/view/content/txt").Contains("Anna:<color=#FFFF00>hello ****</color>"), "the line in world chat");
			Say("again", false);
			// The second line went out with no wait, so the log ends with the chat's too-often
			// notice rather than that line.
			Assert.EndsWith("请不要频繁发送\r\n", game.Text(Chat + "/scroll/view/content/txt"));
			// The upstream world message includes the channel and camp prefix; colour tags are
			// stripped before comparing.
			Assert.Equal("[全服](北欧)Anna:hello ****", Last<messages.up.ChatMessageLaba>().msg.Replace("<color=#FFFF00>", "").Replace("</color>", ""));

			game.Click(Chat + "/channelBtn");
			// Combo button 2 switches the channel to camp, which the label check confirms.
			game.Click(Chat + "/combo/btns/2");
			Assert.Equal("<color=#FFCC00>势力</color>", game.Text(Chat + "/channelTxt"));
			Say("camp hi");
			game.Until(() => game.Text(Chat + "/scroll/view/content/txt").Contains("<color=#FFCC00>[势力]</color>"), "the line in camp chat");
			Assert.Contains("camp hi", Last<messages.up.ChatMessageCamp>().msg);
			// Another camp's line is not heard here; one of this camp is.
			game.SendAs(Server.Game.NewPlayer("Dora", 2, 1), new messages.up.ChatMessageCamp { msg = "west only" });
			game.SendAs(Server.Game.NewPlayer("Carl", 1, 1), new messages.up.ChatMessageCamp { msg = "north only" });
			// The other camp's line was sent first, so once this later line shows, the earlier one
			// has had its chance and its absence means something.
			game.Until(() => game.Text(Chat + "/scroll/view/content/txt").Contains("north only"), "the camp's line");
			Assert.DoesNotContain("west only", game.Text(Chat + "/scroll/view/content/txt"));

			// Below the chat level the strip only says so.
			game.Click(Chat + "/closeBtn");
			int level = Proxies.player.vo.roleLevel;
			// Role level is set to 0 only around the click. It is restored before the asserts so
			// later tests keep a level that can chat, and the refusal has already happened on the
			// click.
			Proxies.player.vo.roleLevel = 0;
			game.Click("uiCanvas/chat/lite");
			Proxies.player.vo.roleLevel = level;
			Assert.Equal("贸易等级达到1才能聊天", game.Notice());
			Assert.Null(game.Find(Chat));
		}

		[Fact]
		public void J47_ReadAnnouncements()
		{
			// Tab 0 of the mail panel lists announcements. The wait for the first title confirms
			// the tab loaded before the second row is tapped.
			game.Click(Main + "/top/mailBtn");
			game.Tap(Mail + "/mainTab", 0);
			game.Until(() => Input(Mail + "/inputTitle") == "版本更新公告", "the first announcement");
			game.Tap(MailList, 1);
			Assert.Equal("音乐、音效与快速战斗可在系统设置中调整，遇到问题也可在那里反馈。", game.Text(Mail + "/bodyTxt/view/content/txt"));
			Assert.Equal("立即前往", game.Text(Mail + "/okBtnTxt"));
			// This announcement's button opens the settings panel, which is closed again so J48
			// starts from the main screen.
			game.Click(Mail + "/okBtn");
			game.Until(() => game.Find("uiCanvas/setup(Clone)") != null, "the settings the announcement leads to");
			game.Click("uiCanvas/setup(Clone)/bg/closeBtn");
		}

		[Fact]
		public void J48_ReadCollectAndDeleteSystemMail()
		{
			// With unread mail, the panel opens on the first unread one, so the title is waited on
			// instead of tapping a row.
			game.Click(Main + "/top/mailBtn");
			// Unread mail opens first, the first unread one read.
			game.Until(() => Input(Mail + "/inputTitle") == "欢迎来到大航海家", "the first mail");
			Assert.Equal("船长，欢迎加入大航海时代！附件是一份见面礼，请查收。", game.Text(Mail + "/bodyTxt/view/content/txt"));
			// The OK button takes the attachment. The money total after it covers the starting
			// money plus the reward.
			game.Click(Mail + "/okBtn");
			game.Until(() => game.Find(Mail + "/awardDoneTxt") != null, "the attachment taken");
			Assert.Equal(55000, Proxies.player.vo.money);
			Assert.Equal("(已领取)", game.Text(Mail + "/awardDoneTxt"));

			game.Tap(MailList, 1);
			game.Until(() => Input(Mail + "/inputTitle") == "贸易战奖励", "the second mail");
			Assert.Equal("你今天获利12000，排名第3，为北欧势力在贸易战中的胜利立下不可磨灭的功勋！你获得了贸易战奖励，请查收附件！", game.Text(Mail + "/bodyTxt/view/content/txt"));
			game.Tap(MailList, 2);
			game.Until(() => Input(Mail + "/inputTitle") == "排名战名次下降", "the third mail");
			// Once all three mails have been read, the unread dot on the mail button is gone.
			Assert.Null(game.Find(Main + "/top/mailBtn/point"));

			game.Click(Mail + "/delBtn");
			game.Until(() => Last<messages.up.DeleteMail>() != null, "the delete");
			// Deleting all keeps the mail whose attachment waits.
			game.Click(Mail + "/btnDelAll");
			game.Click("uiCanvas/Alert(Clone)/okBtn");
			game.Until(() => Input(Mail + "/inputTitle") == "贸易战奖励", "the mail left");
			// The newest DeleteMail request carries mailId 3, and the mail with the untaken reward
			// still shows.
			Assert.Equal(3, Last<messages.up.DeleteMail>().mailId);
		}

		[Fact]
		public void J49_PrivateMessages()
		{
			// A second player is registered on the server before the whisper so that the name
			// lookup below finds them.
			string bob = Server.Game.NewPlayer("Bob", 2, 1);
			// Tab 2 is private messages. Here the title field holds the recipient's name, and
			// privateBtn looks that name up.
			game.Tap(Mail + "/mainTab", 2);
			game.Type(Mail + "/inputTitle", "Nobody");
			game.Click(Mail + "/privateBtn");
			game.Until(() => game.Notice() == "没有此玩家", "the refusal");
			game.Type(Mail + "/inputTitle", "Bob");
			game.Click(Mail + "/privateBtn");
			game.Until(() => game.Find(Mail + "/inputBar") != null, "the conversation with Bob");
			Assert.Equal("Bob", Input(Mail + "/inputTitle"));
			game.Type(Mail + "/inputBar", "Ahoy");
			game.Click(Mail + "/okBtn");
			game.Until(() => game.Text(Mail + "/bodyTxt/view/content/txt").EndsWith("Anna: Ahoy\r\n"), "the line sent");
			// The server counts one unread whisper for the recipient after the single line.
			Assert.Equal(1, Server.Game.Find(bob).roleUnread);

			game.Click(Mail + "/delBtn");
			// Deleting the conversation returns the tab to name entry, which the reappearing
			// privateBtn shows.
			game.Until(() => game.Find(Mail + "/privateBtn") != null, "the conversation deleted");
			Assert.Equal("Bob", Last<messages.up.DeleteWhisper>().name);
			game.Click(Mail + "/bg/closeBtn");
		}

		[Fact]
		public void J50_RankingsTabsAndPages()
		{
			// Ten sailors, four of them with both ships out and so ahead of the player.
			for (int i = 0; i < 10; i++)
			{
				string sailor = Server.Game.NewPlayer("Sailor" + i, 1, 1);
				if (i < 4)
				{
					Server.Game.Find(sailor).masterList.Add(2);
				}
			}
			game.Click(Main + "/top/rankBtn");
			game.Until(() => game.Text(RankPanel + "/pageTxt") == "1/2", "the first page of the roles");
			Assert.Equal(10, game.FromServer<messages.down.RankList>().ranklist.Count);
			Assert.Equal(10, game.Rows(RankPanel + "/txtListG"));
			Assert.Equal("1", game.Text(RankPanel + "/txtListG/0/0"));
			Assert.Equal("5", game.Text(RankPanel + "/txtListG/4/0"));
			Assert.Contains("Anna", game.Text(RankPanel + "/txtListG/4/1"));
			Assert.Equal("300", game.Text(RankPanel + "/txtListG/4/2"));
			// No private message to oneself.
			Assert.Null(game.Find(RankPanel + "/btnG/4"));

			game.Click(RankPanel + "/page/nextBtn");
			game.Until(() => game.Text(RankPanel + "/pageTxt") == "2/2", "the second page");
			Assert.Equal(game.FromServer<messages.down.RankList>().ranklist.Count, game.Rows(RankPanel + "/txtListG"));
			// Page 2 starts at rank 11, the last of the 11 roles.
			Assert.Equal("11", game.Text(RankPanel + "/txtListG/0/0"));
			Assert.Equal("私聊", game.Text(RankPanel + "/btnG/0/txt"));
			game.Click(RankPanel + "/myBtn");
			game.Until(() => game.Text(RankPanel + "/pageTxt") == "1/2", "the player's own page");
			Assert.Contains("Anna", game.Text(RankPanel + "/txtListG/4/1"));

			// The fights' tab, then the ships' tab: a ship's row shows that ship.
			game.Click(RankPanel + "/tab/0(Clone)#2");
			// RankList type 5 is the request sent for the fights' tab, and type 3 is sent for the
			// ships' tab.
			game.Until(() => Last<messages.up.RankList>().type == 5, "the fights' tab");
			game.Click(RankPanel + "/tab/0(Clone)#3");
			game.Until(() => game.Text(RankPanel + "/txtListG/0/3").Contains("Anna"), "the ships' tab");
			Assert.Equal(3, Last<messages.up.RankList>().type);
			Assert.Equal("查看", game.Text(RankPanel + "/btnG/0/txt"));
			game.Click(RankPanel + "/btnG/0");
			game.Until(() => game.Find("uiCanvas/shipInfo(Clone)/roleTxt") != null && game.Text("uiCanvas/shipInfo(Clone)/roleTxt").Contains("Anna"), "the ship's panel");
			Assert.Equal("战力:400", game.Text("uiCanvas/shipInfo(Clone)/powerTxt"));
			game.Click("uiCanvas/shipInfo(Clone)/bg/closeBtn");
			game.Click(RankPanel + "/bg/closeBtn");
		}

		[Fact]
		public void J52_SystemSettings()
		{
			const string setup = "uiCanvas/setup(Clone)";
			game.Click(Main + "/top/sysBtn");
			game.Until(() => game.Find(setup + "/musicSlider") != null, "the settings");
			// A fresh role starts with music at 50 and the main toggle on.
			Assert.Equal(50, game.Find(setup + "/musicSlider").GetComponent<UnityEngine.UI.Slider>().value);
			Assert.True(game.Find(setup + "/mainToggle").GetComponent<UnityEngine.UI.Toggle>().isOn);
			// Fast fight is for the VIP levels that have it, from VIP1: a new role's level.
			game.Click(setup + "/fastToggle");
			Assert.True(game.Find(setup + "/fastToggle").GetComponent<UnityEngine.UI.Toggle>().isOn);

			// The slider is set directly. Clicking the main toggle then leads to the saved
			// settings the wait checks.
			game.Find(setup + "/musicSlider").GetComponent<UnityEngine.UI.Slider>().value = 20;
			game.Click(setup + "/mainToggle");
			messages.down.PlayGame saved = Server.Game.Find(Proxies.conf.roleid);
			// Count > 6 guards the index. In the server's data1, index 6 holds music, 1 the main
			// toggle and 0 fast fight.
			game.Until(() => saved.data1.Count > 6 && saved.data1[6] == 20 && saved.data1[1] == 0, "the settings saved");
			Assert.Equal(1, saved.data1[0]);
		}

		[Fact]
		public void J53_ReportAProblem()
		{
			// The server's output, read under the lock its writes take.
			System.IO.StringWriter printed = new System.IO.StringWriter();
			// TextWriter.Synchronized returns a writer whose members lock on the writer itself, so
			// locking output below keeps each read from overlapping a server write.
			System.IO.TextWriter output = System.IO.TextWriter.Synchronized(printed);
			System.IO.TextWriter stdout = System.Console.Out;
			System.Console.SetOut(output);
			try
			{
				// The settings panel is still open from J52, which is where the report button
				// lives.
				game.Click("uiCanvas/setup(Clone)/baoBtn");
				game.Type("uiCanvas/bao(Clone)/input", "船卡在港口");
				game.Click("uiCanvas/bao(Clone)/btn");
				Assert.Equal("发送成功", game.Notice());
				Assert.Contains("船卡在港口", Proxies.log.GetMsgs());
				game.Until(() => { lock (output) return printed.ToString().Contains("report from Anna ("); }, "the report on the server's output");
			}
			finally
			{
				// Console output is restored even if an assert fails, so later tests and the
				// runner write to the real console again.
				System.Console.SetOut(stdout);
			}
			string report = printed.ToString();
			// The search starts at the report heading, so the text must appear in the server's
			// report and not just anywhere in the output.
			Assert.Contains("船卡在港口", report.Substring(report.IndexOf("report from Anna (")));
			game.Click("uiCanvas/bao(Clone)/bg/closeBtn");
		}

		[Fact]
		public void J54_GuildIsNotOpenYet()
		{
			game.Click(Main + "/bottom/btnsV/content/guildBtn");
			Assert.Equal("该功能暂未开放", game.Notice());
		}

		[Fact]
		public void J55_QuitWithEscape()
		{
			game.Run("key Escape");
			game.Until(() => game.Text("uiCanvas/AlertGlobla(Clone)/txt") == "确定退出游戏?", "the quit prompt");
			// Confirming sets EngineHost.quitRequested and sends ExitGame to the server.
			game.Click("uiCanvas/AlertGlobla(Clone)/okBtn");
			Assert.True(EngineHost.quitRequested);
			game.Until(() => Last<messages.up.ExitGame>() != null, "the server told of the quit");
		}

		[Fact]
		public void J56_GmOrdersInChat()
		{
			// Counts item 3004 across every stack in the warehouse, since the same item can sit in
			// several entries.
			System.Func<int> permits = () => Proxies.item.itemList.Where(i => i.itemsn == 3004).Sum(i => i.count);
			int before = permits();
			game.Click("uiCanvas/chat/lite");
			// Only the role the stand-in names a gamemaster is obeyed.
			System.Environment.SetEnvironmentVariable("GAMEMASTER", "Bob");
			// The client still sends the order, but the server ignores it while GAMEMASTER names
			// another role.
			Say("@additem#id:3004#num:5", false);
			game.Until(() => Last<messages.up.Gm>() != null, "the order sent");
			messages.up.Gm order = Last<messages.up.Gm>();
			Assert.Equal("additem", order.func);
			Assert.Equal(3004, order.id);
			Assert.Equal(5, order.num);

			System.Environment.SetEnvironmentVariable("GAMEMASTER", "Anna");
			Say("@additem#id:3004#num:4");
			// Only the 4 from the obeyed order arrive, not 9, which proves the first order was
			// dropped. The variable is cleared afterwards so later runs begin without a
			// gamemaster.
			game.Until(() => permits() >= before + 4, "the permits in the warehouse");
			System.Environment.SetEnvironmentVariable("GAMEMASTER", null);
			Assert.Equal(before + 4, permits());
			game.Click(Chat + "/closeBtn");
		}

		[Fact]
		public void J57_ConsoleAfterTenEscapes()
		{
			// One Escape went to the quit prompt already.
			for (int i = 0; i < 8; i++)
			{
				// Eight presses plus the one from J55 make nine, still short of the console. The
				// next press is the tenth and opens it.
				game.Run("key Escape");
			}
			Assert.Null(game.Find("core/Console"));
			game.Run("key Escape");
			game.Until(() => game.Find("core/Console") != null, "the console");
			Assert.Contains("deviceModel:", game.Text("core/Console/scroll/view/content/txt"));
		}
	}
}
