using System;
using System.Linq;
using System.Net.WebSockets;
using System.Threading;
using managers;
using messages.down;
using UnityEngine;
using Xunit;
using static Game.Tests.GameFixture;

namespace Game.Tests
{
	/// <summary>Jobs 13 and 31 to 37: other ships, fights, dungeons and the arena, in one program run.</summary>
	[Collection("game")]
	[TestCaseOrderer("Game.Tests.ByName", "Fight.Tests")]
	public partial class Jobs
	{
		private readonly GameFixture game;
		private const string RoleInfo = "uiCanvas/roleInfo(Clone)";
		private const string FightUI = "uiCanvas/fightUI(Clone)/function/panel";
		private const string Rob = "uiCanvas/fightrob(Clone)";
		private const string End = "uiCanvas/fightend(Clone)";
		private const string Dungeons = "uiCanvas/fuben(Clone)";
		private const string Lane = "uiCanvas/fubenUI(Clone)";
		private const string Booty = "uiCanvas/fubenBooty(Clone)";
		private const string Result = "uiCanvas/fubenEnd(Clone)";
		private const string Award = "uiCanvas/dareaward(Clone)";
		private static string bob;
		private static int bobTeam;
		private static string cid;
		private static string dan;
		// The other players' clients, on one socket.
		private static ClientWebSocket ws;

		public Jobs(GameFixture game)
		{
			this.game = game;
		}

		/// <summary>Another player at sea by the port.</summary>
		private static string AtSea(string name, int campid, int x)
		{
			string roleid = Server.Game.NewPlayer(name, campid, 1);
			Server.Game.Find(roleid).zone = new Zone { type = 2, sceneid = 1 };
			Server.Game.Find(roleid).zone.pos.AddRange(new[] { x, 60 });
			return roleid;
		}

		/// <summary>An up frame of another player's client, on its own socket: length, roleid, cmd, cid, pid, body.</summary>
		private static void Send(ClientWebSocket ws, string roleid, ProtoBuf.IExtensible msg)
		{
			ws.SendAsync(GameFixture.Frame(roleid, msg), WebSocketMessageType.Binary, true, CancellationToken.None).Wait();
		}

		/// <summary>A fight is shown, played and its results closed.</summary>
		private void FightToTheEnd()
		{
			game.Until(() => game.Find("Fight(Clone)") != null, "the fight", 60);
			game.Until(() => game.Find("Fight(Clone)") == null, "the fight to close", 60);
		}

		[Fact]
		public void J13_InspectAnotherShipAndAttackIt()
		{
			game.EnterGame();
			game.Click("uiCanvas/mail(Clone)/bg/closeBtn");
			// Another camp's player at sea by the port.
			bob = AtSea("Bob", 2, 64);
			bobTeam = Team(bob);
			// Dan of Bob's camp attacks Cid of Anna's, who calls for help: Anna can rescue him.
			cid = AtSea("Cid", Proxies.player.vo.campid, 62);
			dan = AtSea("Dan", 2, 66);
			ws = new ClientWebSocket();
			ws.Options.Proxy = null;
			ws.ConnectAsync(new Uri("ws://127.0.0.1:" + Server.StandIn.port + "/server_ws/up"), CancellationToken.None).Wait();
			Send(ws, dan, new messages.up.Rob { id = Team(cid) });
			Send(ws, cid, new messages.up.Sos());

			game.Click("sceneCanvas/btn5");
			game.Click("role_" + Team(cid) + "_leader/shipIntro(Clone)");
			game.Shows(RoleInfo + "/info/btnTxt", "救援");
			game.Click(RoleInfo + "/btnG/btnGreen");
			game.Until(() => game.Find(RoleInfo) == null && Sent<messages.up.Help>() == 1, "the rescue sent");
			Assert.Equal(Team(cid), Server.StandIn.Received.OfType<messages.up.Help>().Single().id);
			game.Frames(10);
			Assert.Null(game.Notice());
			// Watched, the fight ends as it did for Anna's camp.
			game.Click("role_" + Team(dan) + "_leader/shipIntro(Clone)");
			game.Shows(RoleInfo + "/info/btnTxt", "观战");
			game.Click(RoleInfo + "/btnG/btn");
			game.Shows(End + "/titleTxt", "失败");
			game.Until(() => game.Find("Fight(Clone)") == null, "the fight to close", 60);
			// Their clients play the fight to its end.
			Send(ws, dan, new messages.up.PkAniEnd());
			Send(ws, cid, new messages.up.PkAniEnd());
			game.Click("role_" + bobTeam + "_leader/shipIntro(Clone)");
			game.Shows(RoleInfo + "/info/nameTxt", "Bob");
			game.Shows(RoleInfo + "/info/lvTxt", "等级:5");
			game.Shows(RoleInfo + "/info/powerTxt", "战力:300");
			game.Shows(RoleInfo + "/info/btnTxt", "攻击");
			game.Click(RoleInfo + "/btnG/btnRed");
			game.Until(() => game.Find("Fight(Clone)") != null, "the fight");
			Assert.Equal(bobTeam, Server.StandIn.Received.OfType<messages.up.Rob>().Last().id);
		}

		[Fact]
		public void J31_FightABattle()
		{
			// Robbing a player is a fight between players, whose speed is fixed.
			game.Click(FightUI + "/quick/btn0");
			Assert.Equal("本次战斗不能改变速度", game.Notice());
			Assert.Equal(2f, Time.timeScale);
			// The attacker cannot call for help; Bob can, and Dan of his camp comes.
			game.Click(FightUI + "/help/btn0");
			game.Until(() => game.Notice() == "主动攻击时不能呼救", "the call for help refused");
			Assert.Null(game.Find(FightUI + "/help/btn1"));
			Send(ws, bob, new messages.up.Sos());
			Send(ws, dan, new messages.up.Help { id = bobTeam });
			game.Shows("uiCanvas/fightUI(Clone)/helpTips/txt", "Local-Dan来救Local-Bob了");
			game.Until(() => game.Find(End) != null, "the fight's end", 60);
			// Anna's, after the one she watched and Dan's and Cid's.
			Assert.Equal(4, Sent<messages.up.PkAniEnd>());
			Assert.NotNull(game.Find("aniCanvas/战斗胜利(Clone)"));
			Send(ws, bob, new messages.up.PkAniEnd());
		}

		[Fact]
		public void J32_ResultsAndReportAfterTheBattle()
		{
			game.Shows(End + "/titleTxt", "胜利");
			// Captain 林航 gains the kill_exp of his level 3 for the one ship sunk.
			game.Shows(End + "/itemTxts/0/exp", "经验+60");
			game.Click(End + "/btn");
			game.Until(() => game.Text("uiCanvas/chat/lite/txt").Contains("Anna攻击Bob,胜利!"), "the report in the chat");
			Assert.Equal(1, Sent<messages.up.Bao>());
			// The panel closes itself after its countdown, and the fight with it.
			game.Until(() => game.Find("Fight(Clone)") == null && game.Find("uiCanvas/mainui") != null, "the fight to close");
			// The watched fight's results closed first.
			Assert.Equal(2, Sent<messages.up.ShowExpEnd>());
			Assert.Equal(110, Proxies.captain.GetCaptain(1).exp);
		}

		[Fact]
		public void J33_ChooseLootAfterRobbingAShip()
		{
			Server.Game.Find(bob).shiplist[0].cargo = new Cargo { goodsid = 1, num = 40 };
			game.Click("role_" + bobTeam + "_leader/shipIntro(Clone)");
			game.Click(RoleInfo + "/btnG/btnRed");
			game.Until(() => game.Find(Rob + "/goodses2/0") != null, "the loot", 60);
			game.Shows(Rob + "/goodsesTxt2/0", "40");
			game.Click(Rob + "/goodses2/0");
			game.Shows(Rob + "/goodsesTxt1/0", "40");
			Assert.NotNull(game.Find(Rob + "/lessGroup/0"));
			// What was taken can be given back, and taken again.
			game.Click(Rob + "/goodses1/0");
			game.Shows(Rob + "/goodsesTxt2/0", "40");
			Assert.Null(game.Find(Rob + "/lessGroup/0"));
			game.Click(Rob + "/goodses2/0");
			game.Shows(Rob + "/goodsesTxt1/0", "40");
			game.Click(Rob + "/btn");
			game.Shows(End + "/treasure/view/content/txtGroup/0", "40");
			Assert.Equal(2, Sent<messages.up.GoodsChoose>());
			Assert.Equal(1, Sent<messages.up.GoodsUndo>());
			game.Until(() => game.Find("Fight(Clone)") == null, "the fight to close");
			Assert.Null(Server.Game.Find(bob).shiplist[0].cargo);
		}

		[Fact]
		public void J33_RobbedShipCallsForHelpAndLosesItsCargo()
		{
			// Dan attacks Anna, whose hold has the goods taken from Bob.
			string anna = Proxies.conf.roleid;
			Send(ws, dan, new messages.up.Rob { id = Team(anna) });
			game.Until(() => game.Find(FightUI) != null, "the fight", 60);
			Assert.True(Proxies.fight.pkData.isRobbed);
			game.Shows("uiCanvas/fightUI(Clone)/txt1/name", "Dan");
			game.Click(FightUI + "/help/btn0");
			game.Until(() => game.Find(FightUI + "/help/btn1") != null, "the call for help heard");
			Send(ws, cid, new messages.up.Help { id = Team(anna) });
			game.Shows("uiCanvas/fightUI(Clone)/helpTips/txt", "Local-Cid来救你了");
			// Beaten, Anna waits while Dan takes her cargo.
			game.Until(() => game.Find(Rob) != null && game.Text(Rob + "/timeTxt").StartsWith("等待对方选择战利品"), "the loot, for Dan to pick", 60);
			Assert.Equal("40", game.Text(Rob + "/goodsesTxt1/0"));
			Send(ws, dan, new messages.up.GoodsChoose { id = Proxies.fight.pkEndData.fighter1.updateGoods[0].id });
			game.Shows(Rob + "/goodsesTxt2/0", "40");
			Assert.Null(game.Find(Rob + "/goodsesTxt1/0"));
			Send(ws, dan, new messages.up.ChooseEnd());
			game.Shows(End + "/titleTxt", "失败");
			game.Shows(End + "/title", "损失");
			game.Shows(End + "/treasure/view/content/txtGroup/0", "40");
			game.Until(() => game.Find("Fight(Clone)") == null, "the fight to close");
			Assert.Null(Server.Game.Find(anna).shiplist[0].cargo);
		}

		[Fact]
		public void J34_EnterADungeon()
		{
			game.Click("uiCanvas/mainui/bottom/btnsH/content/fubenBtn");
			game.Shows(Dungeons + "/items/view/content/txtListGroup/0/txt1/nameTxt", "海盗湾");
			game.Shows(Dungeons + "/numTxt", "3");
			game.Click(Dungeons + "/items/view/content/bgGroup/0");
			game.Shows("uiCanvas/fubenAlert(Clone)/tipsTxt", "首次进入免费");
			game.Shows("uiCanvas/fubenAlert(Clone)/intro0", "已连续完美通关0次,未进入全服排名");
			game.Click("uiCanvas/fubenAlert(Clone)/btn");
			game.Until(() => game.Find("ship/黑胡子") != null, "the dungeon's lane and its boss");
			Assert.Equal(managers.constant.ZoneType.ZONE_TYPE_FUBTN, Proxies.player.vo.zone.type);
			Assert.NotNull(game.Find(Lane));
		}

		[Fact]
		public void J35_RunADungeon()
		{
			// The fleet sails up to the boss and attacks it.
			game.Until(() => game.Find(FightUI) != null, "the fight with the boss", 60);
			Assert.Equal(101, Server.StandIn.Received.OfType<messages.up.Rob>().Last().id);
			// Against an NPC the speed may change, from VIP1 on: a new role's level.
			game.Click(FightUI + "/quick/btn0");
			Assert.Equal(4f, Time.timeScale);
			game.Until(() => game.Find(End) != null, "the fight's end", 60);
			game.Shows(End + "/treasure/view/content/txtGroup/0", "1");
			game.Until(() => game.Find(Lane) != null && game.Find("ship/黑胡子") == null, "the lane again, the boss gone", 60);
			// Completing at once uses the day's free completion, which needs no gold, and takes the fleet to the lane's end.
			long tongbao = Proxies.player.vo.tongbao, feiqian = Proxies.player.vo.feiqian;
			Proxies.player.vo.tongbao = Proxies.player.vo.feiqian = 0;
			game.Click(Lane + "/btn0");
			game.Click("uiCanvas/FreeAlert(Clone)/btn0");
			game.Until(() => game.Find("Map") != null, "the sea again", 60);
			Proxies.player.vo.tongbao = tongbao;
			Proxies.player.vo.feiqian = feiqian;
			Assert.Equal(0, Proxies.player.vo.cmpfbNum);
		}

		[Fact]
		public void J36_DungeonBootyAndResult()
		{
			// The boss's chest waits to be picked into the vault, and can be put back.
			game.Shows(Booty + "/draw/view/content/txtGroup/0", "1");
			game.Click(Booty + "/draw/view/content/iconGroup/0");
			game.Shows(Booty + "/txtGroup1/0", "1");
			game.Click(Booty + "/iconGroup1/0");
			game.Until(() => game.Find(Booty + "/draw/view/content/iconGroup/0") != null && game.Find(Booty + "/lessGroup/0") == null, "the chest put back");
			game.Click(Booty + "/draw/view/content/iconGroup/0");
			game.Shows(Booty + "/txtGroup1/0", "1");
			game.Click(Booty + "/bg/closeBtn");
			// Every boss beaten: a perfect clear, the first in a row.
			game.Shows(Result + "/perfectTxt1", "1");
			Assert.NotNull(game.Find(Result + "/okBtn"));
			Assert.Equal(3001, Proxies.player.vo.treasure.Single().itemsn);
			game.Click(Result + "/okBtn");
			game.Until(() => game.Find(Result) == null, "the result to close");
		}

		[Fact]
		public void J36_LeavingEarlyEndsTheStreak()
		{
			game.Click("uiCanvas/mainui/bottom/btnsH/content/fubenBtn");
			// The list opened again shows the streak just made, and who holds it.
			game.Shows(Dungeons + "/items/view/content/txtListGroup/0/txt1/rankTxt", "1");
			game.Shows(Dungeons + "/txt/txt0", "Anna连续完美通关海盗湾1次!!");
			Assert.Equal("Local-Anna", game.Text(Dungeons + "/items/view/content/txtListGroup/0/txt1/roleTxt"));
			game.Click(Dungeons + "/items/view/content/bgGroup/0");
			game.Shows("uiCanvas/fubenAlert(Clone)/intro1", "本次进入追加1个稀有BOSS，完美通关后可追加BOSS");
			game.Click("uiCanvas/fubenAlert(Clone)/btn");
			// The rare boss waits at the lane's start.
			game.Until(() => game.Find(End) != null, "the fight with the rare boss", 60);
			game.Until(() => game.Find(Lane) != null && game.Find("ship/独眼杰克") == null && game.Find("ship").transform.GetChild(0).position.x < 199, "the fleet under way again", 60);
			game.Click(Lane + "/btn1");
			game.Click("uiCanvas/Alert(Clone)/okBtn");
			// Its chest goes to the warehouse instead.
			game.Shows(Booty + "/draw/view/content/txtGroup/0", "1");
			Assert.Equal(1, Sent<messages.up.LeaveRoad>());
			int chests = Count(3001);
			game.Click(Booty + "/btn1");
			game.Click("uiCanvas/MoneyAlert(Clone)/btn0");
			game.Until(() => Count(3001) == chests + 1, "the chest in the warehouse");
			game.Click(Booty + "/bg/closeBtn");
			game.Shows(Result + "/perfectTxt1", "0");
			Assert.NotNull(game.Find(Result + "/btn0"));
			game.Click(Result + "/bg/closeBtn");
		}

		[Fact]
		public void J37_TheArena()
		{
			const string dare = "uiCanvas/dare(Clone)";
			game.Click("uiCanvas/mainui/bottom/btnsV/content/campFightBtn");
			game.Click("uiCanvas/campfightMenu(Clone)/btn0");
			game.Shows(dare + "/myRankTxt", "当前排名:3");
			game.Shows(dare + "/tipsTxt", "您昨日排名第3,可以领取以下奖励");
			int chests = Count(3001);
			game.Click(dare + "/awardBtn");
			game.Until(() => game.Find(dare + "/awardStatusTxt") != null, "the award taken");
			Assert.Equal(chests + 1, Count(3001));
			// A won challenge of the rank above takes it; the ladder opens again after the fight.
			game.Shows(dare + "/nameTxtG/0", "(中立) <color=#04d1ff>独眼杰克</color>");
			game.Click(dare + "/btnG/0");
			FightToTheEnd();
			game.Shows(dare + "/myRankTxt", "当前排名:2");
			Assert.StartsWith("距离下次挑战时间 00:", game.Text(dare + "/cdTxt"));
			// Within the cooldown a challenge is refused, unless paid for.
			long gold = Proxies.player.Tongbao;
			game.Click(dare + "/dareTopBtn");
			game.Click("uiCanvas/MoneyAlert(Clone)/btn0");
			FightToTheEnd();
			game.Shows(dare + "/myRankTxt", "当前排名:1");
			Assert.Equal(gold - 10, Proxies.player.Tongbao);
			Assert.Equal(new[] { false, false, true }, Server.StandIn.Received.OfType<messages.up.Dare>().Select(d => d.isForced));
			// The fight for the top is the peak fight, to be watched again.
			game.Shows(dare + "/role2Txt", "<color=#04d1ff>Anna</color>");
			game.Click(dare + "/watchBtn");
			FightToTheEnd();
			Assert.Equal(1, Sent<messages.up.FightWatch>());
			game.Click(dare + "/rankBtn");
			game.Shows("uiCanvas/dareRank(Clone)/txtG/1", "<color=#04d1ff>Anna</color>");
			game.Click("uiCanvas/dareRank(Clone)/bg/closeBtn");
			// The rank rewards show every row of their table.
			game.Click(dare + "/awardInfoBtn");
			game.Until(() => game.Find(Award) != null && game.Rows(Award + "/body/view/content/txtGroup") == 2, "both rank rewards");
		}
	}
}
