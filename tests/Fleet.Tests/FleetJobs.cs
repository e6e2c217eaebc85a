/*
 * Drives the fleet, captain and level-up screens of the running game through the shared
 * GameFixture, addressing objects by slash paths from the scene root. It checks three things: the
 * text shown on screen, the messages Server.StandIn has received, and the client's state in
 * Proxies. Each job expects the state the one before leaves. J19 ends with only ship 2 in
 * masterList, J20 closes the fleet panel, and J21 starts from the main UI.
 */
using System.Linq;
using managers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Jobs 19 to 21: the fleet, a ship's captain, ship and captain level-up, in one program run.</summary>
	[Collection("game")]
	[TestCaseOrderer("Game.Tests.ByName", "Fleet.Tests")]
	public partial class Jobs
	{
		private readonly GameFixture game;
		/// <summary>
		/// Queue is the ship list inside the fleet panel; its groups ending in G hold one child per
		/// slot, addressed by index.
		/// </summary>
		private const string Fleet = "uiCanvas/fleet(Clone)";
		private const string Queue = Fleet + "/queue";
		private const string Change = "uiCanvas/captainchange(Clone)";
		private const string LvUp = "uiCanvas/shiplvup(Clone)";

		public Jobs(GameFixture game)
		{
			this.game = game;
		}

		/// <summary>Taps a child that shares its name with its siblings (cloned rows).</summary>
		[Fact]
		public void J19_ArrangeTheFleet()
		{
			game.EnterGame();
			game.Click("uiCanvas/mail(Clone)/bg/closeBtn");
			game.Click("uiCanvas/mainui/bottom/btnsH/content/shipBtn");
			// Slot 0 of the fleet holds the single-mast ship and slot 1 is empty (空), while the
			// dock list's first row offers the two-mast ship.
			game.Shows(Queue + "/nameTxtG/0", "<color=#D9D9D9>单桅帆船</color>");
			Assert.Equal("空", game.Text(Queue + "/nameTxtG/1"));
			Assert.Equal("<color=#00FF00>双桅帆船</color>", game.Text(Queue + "/txtListG/0/nameTxt"));

			// The dock ship goes out with the fleet.
			game.Click(Queue + "/btnG/0");
			// The two-mast ship lands in slot 1, and the last ReplaceShip sent lists both ids, 1
			// then 2.
			game.Shows(Queue + "/nameTxtG/1", "<color=#00FF00>双桅帆船</color>");
			Assert.Equal(new[] { 1, 2 }, Server.StandIn.Received.OfType<messages.up.ReplaceShip>().Last().masterList);
			// Its dock row is gone, so Find gives null.
			Assert.Null(game.Find(Queue + "/txtListG/0"));
			// The power label is polled until it reads 700, the figure with both ships out.
			game.Until(() => game.Find("uiCanvas/mainui/info/powerTxt").GetComponent<TMPro.TextMeshProUGUI>().text == "700", "the fleet's power");

			// Back to the dock; the last ship cannot leave the fleet.
			game.Click(Queue + "/iconG/0");
			// Ship 1 goes back to the dock, so ship 2 moves up to slot 0 and ship 1 becomes the
			// dock's first row.
			game.Shows(Queue + "/nameTxtG/0", "<color=#00FF00>双桅帆船</color>");
			Assert.Equal("<color=#D9D9D9>单桅帆船</color>", game.Text(Queue + "/txtListG/0/nameTxt"));
			// Tapping the only ship left must be refused with a notice, leaving masterList at ship
			// 2 alone for the next job.
			game.Click(Queue + "/iconG/0");
			game.Until(() => game.Notice() == "舰队中至少需要1艘舰船才能出港", "the refusal");
			Assert.Equal(new[] { 2 }, Proxies.ship.masterList);
		}

		[Fact]
		public void J20_AssignAndRemoveAShipsCaptain()
		{
			// The second ship has no captain; 赵海 is free.
			game.Tap(Fleet + "/tabG", 1);
			Assert.Equal("船长:无", game.Text(Fleet + "/captainTxt"));
			game.Click(Fleet + "/captainBtn");
			// Row 0 of the captain list is the remove-captain entry (卸下船长), and captains follow
			// from row 1.
			Assert.Equal("卸下船长", game.Text(Change + "/txtListG/0/nameTxt"));
			Assert.Equal("赵海", game.Text(Change + "/txtListG/1/nameTxt"));
			// Picking row 1 assigns 赵海; the change panel closes and captain 2's shipid becomes 2.
			game.Click(Change + "/bgG/1");
			game.Shows(Fleet + "/captainTxt", "船长:赵海");
			Assert.Null(game.Find(Change));
			Assert.Equal(2, Proxies.captain.GetCaptain(2).shipid);

			// 林航 leaves the first ship, then takes 赵海's place on the second.
			game.Tap(Fleet + "/tabG", 0);
			game.Click(Fleet + "/captainBtn");
			game.Click(Change + "/bgG/0");
			game.Shows(Fleet + "/captainTxt", "船长:无");
			Assert.Equal("无", game.Text(Queue + "/txtListG/0/captainTxt"));
			game.Tap(Fleet + "/tabG", 1);
			game.Click(Fleet + "/captainBtn");
			// 林航 must be in row 1 before that row is tapped, since the first ship's captain was
			// only just removed.
			game.Shows(Change + "/txtListG/1/nameTxt", "林航");
			game.Click(Change + "/bgG/1");
			game.Shows(Fleet + "/captainTxt", "船长:林航");
			// Taking the seat moves 赵海 (captain 2) off: its shipid drops to 0 and ship 2's captain
			// becomes 1.
			Assert.Equal(0, Proxies.captain.GetCaptain(2).shipid);
			Assert.Equal(1, Proxies.ship.GetShip(2).captain);
			// Closing the fleet panel leaves the main UI for the next job.
			game.Click(Fleet + "/bg/closeBtn");
		}

		[Fact]
		public void J21_LevelUpShipsAndCaptains()
		{
			// The warehouse's ship EXP card opens the ship level-up.
			const string depot = "uiCanvas/depot(Clone)";
			game.Click("uiCanvas/mainui/bottom/btnsH/content/depotBtn");
			Transform cells = game.Find(depot + "/iconGroup").transform;
			// Clicks warehouse cells one at a time until the detail name shows the ship EXP card,
			// turning the page after a page's last cell. Page starts at 1, so the assertion stops
			// the search once a ninth page has been scanned without a match. A click reported as
			// landed gets two frames for the detail to update; otherwise none.
			for (int page = 1, i = 0; game.Find(depot + "/nameTxt") == null || game.Text(depot + "/nameTxt") != "<color=#00FF00>船只经验卡</color>"; i++)
			{
				if (i == cells.childCount)
				{
					Assert.True(++page < 10, "the ship EXP card in the warehouse");
					game.Click(depot + "/page/nextBtn");
					i = 0;
				}
				game.Frames(Player.Host.Click(cells.GetChild(i).gameObject) ? 2 : 0);
			}
			game.Click(depot + "/usedBtn");
			// The panel opens on the ship at level 3 of 20 with 3 cards and predicts that one card
			// lifts it to 4.
			game.Shows(LvUp + "/lvTxt", "等级:3/20");
			Assert.Equal("船只经验卡:3", game.Text(LvUp + "/cardTxt"));
			Assert.Equal("使用1张后等级:4", game.Text(LvUp + "/calcTxt"));
			game.Click(LvUp + "/useBtn");
			game.Shows(LvUp + "/lvTxt", "等级:4/20");
			Assert.Equal("经验:0/800", game.Text(LvUp + "/expTxt"));
			Assert.Equal("船只经验卡:2", game.Text(LvUp + "/cardTxt"));

			// Straight to the top for gold, then the cards are of no more use.
			game.Click(LvUp + "/upBtn");
			// The gold alert quotes 335 for the jump. Confirming with btn0 takes the ship to 20/20
			// and leaves the tongbao label at 165.
			Assert.Equal("335", game.Text("uiCanvas/MoneyAlert(Clone)/money/txt"));
			game.Click("uiCanvas/MoneyAlert(Clone)/btn0");
			game.Shows(LvUp + "/lvTxt", "等级:20/20");
			game.Shows("uiCanvas/mainui/info/tongbaoTxt", "165");
			game.Click(LvUp + "/useBtn");
			Assert.Equal("已达等级上限", game.Notice());

			// Training the fleet.
			game.Click(LvUp + "/hangBtn");
			// The wait lasts until the training timer reads 0 and the text reports 52800 EXP. Only
			// the start and end of the text are matched, so the rest of it may vary.
			game.Until(() => game.Text(LvUp + "/hangTxt").StartsWith("训练剩余时间 0") && game.Text(LvUp + "/hangTxt").EndsWith(" 训练经验:52800"), "the training");
			// FastPrice opens the speed-up offer only to read its price, 480, and closes it
			// unpaid.
			Assert.Equal("480", FastPrice());
			// A second tap on hangBtn stops training: the label goes back to its idle text, and
			// exactly one HangStop has reached the server in the whole run.
			game.Click(LvUp + "/hangBtn");
			game.Shows(LvUp + "/hangTxt", "训练出战船只获得经验");
			Assert.Single(Server.StandIn.Received.OfType<messages.up.HangStop>());
			// Both the level-up panel and the warehouse close before the captains' screen is
			// opened.
			game.Click(LvUp + "/bg/closeBtn");
			game.Click(depot + "/bg/closeBtn");

			// The captains' screen opens it for captain EXP cards.
			game.Click("uiCanvas/mainui/bottom/btnsH/content/heroBtn");
			// cardBtn opens the same level-up panel in captain mode, on 林航 at level 3 of 8.
			game.Click("uiCanvas/captain(Clone)/cardBtn");
			game.Shows(LvUp + "/titleTxt", "船长经验");
			Assert.Equal("林航", game.Text(LvUp + "/nameTxt"));
			Assert.Equal("等级:3/8", game.Text(LvUp + "/lvTxt"));
			// One captain card lifts 林航 from 3 to 4 with 250 of 400 EXP carried over, and captain
			// 1 in Proxies must hold the same level.
			game.Click(LvUp + "/useBtn");
			game.Shows(LvUp + "/lvTxt", "等级:4/8");
			Assert.Equal("经验:250/400", game.Text(LvUp + "/expTxt"));
			Assert.Equal("船长经验卡:2", game.Text(LvUp + "/cardTxt"));
			Assert.Equal(4, Proxies.captain.GetCaptain(1).level);
		}

		/// <summary>
		/// Opens the fast-training gold alert, reads the quoted price and shuts the alert with its
		/// close button, so nothing is bought.
		/// </summary>
		private string FastPrice()
		{
			game.Click(LvUp + "/fastBtn");
			string price = game.Text("uiCanvas/MoneyAlert(Clone)/money/txt");
			game.Click("uiCanvas/MoneyAlert(Clone)/bg/closeBtn");
			return price;
		}
	}
}
