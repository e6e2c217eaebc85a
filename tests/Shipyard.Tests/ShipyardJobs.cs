using System.Linq;
using managers;
using UnityEngine;
using Xunit;
using static Game.Tests.GameFixture;

namespace Game.Tests
{
	/// <summary>Jobs 22 to 30: the shipyard, the tavern, the captains, strengthening and the warehouse, in one program run.</summary>
	[Collection("game")]
	[TestCaseOrderer("Game.Tests.ByName", "Shipyard.Tests")]
	public partial class Jobs
	{
		private readonly GameFixture game;
		/// <summary>
		/// Scene paths of the panels; the (Clone) suffix is the name Unity gives an instantiated
		/// prefab.
		/// </summary>
		private const string Bottom = "uiCanvas/mainui/bottom/btnsH/content/";
		private const string Tree = "treeParent/factorytree(Clone)";
		private const string Yard = "uiCanvas/factoryship(Clone)";
		private const string Hire = "uiCanvas/hire(Clone)";
		private const string Captain = "uiCanvas/captain(Clone)";
		private const string LvUp = "uiCanvas/captainlvup(Clone)";
		private const string Star = "uiCanvas/captainqualityup(Clone)";
		private const string Skill = "uiCanvas/captainskillup(Clone)";
		private const string Equip = "uiCanvas/strength(Clone)/equip";
		private const string Depot = "uiCanvas/depot(Clone)";

		public Jobs(GameFixture game)
		{
			this.game = game;
		}

		/// <summary>The newest text starting so of the animations of that name, such as the notice line's warning.</summary>
		private string Newest(string name = "warning(Clone)", string start = "")
		{
			// Unity appends new children last, so walking back from the last child finds the
			// newest animation first.
			Transform canvas = game.Find("aniCanvas").transform;
			for (int i = canvas.childCount - 1; i >= 0; i--)
			{
				// Children with other names give an empty string, which the next check skips; a
				// matching child with empty text is skipped too.
				string text = canvas.GetChild(i).name == name ? canvas.GetChild(i).GetComponent<UnityEngine.UI.Text>().text : "";
				if (text.StartsWith(start) && text != "")
				{
					return text;
				}
			}
			// Returns null when no child matches, and the Until waits in J24 and J26 poll on that.
			return null;
		}

		[Fact]
		public void J22_ComposeShipsWithTheShortMaterialsPaidInGold()
		{
			game.EnterGame();
			game.Click(Bottom + "treeBtn");
			game.Click(Tree + "/group/view/content/items/shiptreeitem2/btn");
			// Item 2 needs trade level 8, so the build tap only raises the level warning.
			Assert.Equal("需要贸易等级:8", game.Text(Yard + "/requireTxt"));
			game.Click(Yard + "/btn");
			Assert.Equal("贸易等级不足", Newest());

			game.Click(Tree + "/group/view/content/items/shiptreeitem0/btn");
			// Sent counts the messages of that type received; this waits for two Boatyard
			// requests, one for each ship page opened so far.
			game.Until(() => Sent<messages.up.Boatyard>() == 2, "the ship's page");
			Assert.Equal("当前拥有:1艘", game.Text(Yard + "/shipNumTxt"));
			game.Click(Yard + "/page/nextBtn");
			// The next button raises the build count to 2.
			Assert.Equal("2", game.Text(Yard + "/makeNumTxt"));
			// Nothing is composed until the cost panel is confirmed.
			Assert.Equal(0, Sent<messages.up.Compose>());
			long gold = Proxies.player.Tongbao;
			game.Click(Yard + "/btn");
			const string cost = "uiCanvas/factoryshipcost(Clone)";
			// Only 10 of the 12 materials needed are held, and the shortfall is priced in gold at
			// 4.
			Assert.Equal("<color=#FF0000>数量不足:10/12</color>", game.Text(cost + "/group/view/content/txtG/0(Clone)/txt"));
			Assert.Equal("4", game.Text(cost + "/moneyTxt"));
			game.Click(cost + "/btn");
			// The one ship held plus the two built gives the 3 waited for.
			game.Until(() => Proxies.ship.GetShipBySn(1).Count == 3, "the new ships");
			Assert.Equal(2, Server.StandIn.Received.OfType<messages.up.Compose>().Single().count);
			Assert.Equal(gold - 4, Proxies.player.Tongbao);
			// Count, from GameFixture, reads the player's holding of an item id; 2001 must be used
			// up by the build.
			Assert.Equal(0, Count(2001));
			Assert.Equal("单桅帆船", game.Text("aniCanvas/makeshipani(Clone)/shipname/name"));

			// The ship's page lists the build.
			game.Click(Tree + "/group/view/content/items/shiptreeitem0/btn");
			game.Until(() => game.Text(Yard + "/historyTxt/view/content/txt") != "", "the ship's builds");
			Assert.Equal("Anna刚刚合成出了<color=#D9D9D9>单桅帆船</color>×2!\n", game.Text(Yard + "/historyTxt/view/content/txt"));
		}

		[Fact]
		public void J23_ShipyardRanking()
		{
			game.Click(Tree + "/rankBtn");
			const string rank = "uiCanvas/factorytreerank(Clone)";
			Assert.Equal("Anna", game.Text(rank + "/r12"));
			Assert.Equal("66%", game.Text(rank + "/r13"));
			Assert.Equal("66%", game.Text(rank + "/m3"));
			Assert.Equal("大航海家-无", game.Text(rank + "/role"));
			game.Click(rank + "/bg/closeBtn");
			game.Click(Tree + "/exitBtn");
			// Waits for the main screen so J24 can find its bottom buttons.
			game.Until(() => game.Find("uiCanvas/mainui") != null, "the main screen back");
		}

		[Fact]
		public void J24_HireRefreshAndAutoRefreshTheTavern()
		{
			game.Click(Bottom + "hireBtn");
			game.Until(() => game.Find(Hire + "/heroBig/nameTxt") != null && game.Text(Hire + "/heroBig/nameTxt") == "周岚", "the captains on offer");
			long gold = Proxies.player.Tongbao;
			game.Click(Hire + "/heroBig/btn");
			// Hiring costs 200 gold and raises the captain count to 3 of 10.
			game.Until(() => game.Text(Hire + "/numTxt") == "已有船长:3/10", "the captain hired");
			Assert.Equal(gold - 200, Proxies.player.Tongbao);
			Assert.Equal("周岚", Proxies.captain.captainlist.Last().name);

			Assert.Equal("今日免费次数:7", game.Text(Hire + "/freeTxt"));
			game.Click(Hire + "/btn");
			game.Until(() => game.Text(Hire + "/freeTxt") == "今日免费次数:6", "a free refresh");

			game.Click(Hire + "/btnAuto");
			// Choice 0 is expected to send quality 3 with 30 refreshes.
			game.Click("uiCanvas/hireAutoRefresh(Clone)/group/0");
			game.Click("uiCanvas/hireAutoRefresh(Clone)/btn");
			game.Until(() => game.Find("uiCanvas/hireAutoRefresh(Clone)") == null, "the auto refresh");
			// Single: the auto refresh request must be sent exactly once.
			messages.up.AutoRefreshPub auto = Server.StandIn.Received.OfType<messages.up.AutoRefreshPub>().Single();
			Assert.Equal(3, auto.quality);
			Assert.Equal(30, auto.count);
			game.Until(() => Newest("PropAni(Clone)", "自动刷新") != null, "the refreshes counted");
			// The notice must report a positive count with no leading zero, so at least one
			// refresh ran.
			Assert.Matches("^自动刷新[1-9][0-9]*次$", Newest("PropAni(Clone)", "自动刷新"));

			// Three captains on offer, none grand enough for the single view: a row each; the tavern lists the hire.
			messages.down.PlayGame player = Server.Game.Find(Proxies.conf.roleid);
			// Editing the server's player record sets the captains on offer to ids 1 to 3 for the
			// tavern's next answer.
			player.pubid.Clear();
			player.pubid.AddRange(new[] { 1, 2, 3 });
			game.Click(Hire + "/bg/closeBtn");
			game.Click(Bottom + "hireBtn");
			// The row count is compared with the PubWatch list the client last got, so the wait
			// holds until the rows and that answer agree.
			game.Until(() => game.Find(Hire + "/bgGroupLite") != null && game.Rows(Hire + "/bgGroupLite") == game.FromServer<messages.down.PubWatch>().pubid.Count, "a row for each captain on offer");
			// The reopened tavern's own PubWatch answer, not the list shown before it comes.
			game.Until(() => game.Find(Hire + "/txtGroupLite/2/nameTxt") != null && game.Text(Hire + "/txtGroupLite/2/nameTxt").Contains("赵海"), "the captains set on offer");
			Assert.Equal(3, game.Rows(Hire + "/bgGroupLite"));
			game.Until(() => game.Find(Hire + "/historyTxt/view/content/txt") != null && game.Text(Hire + "/historyTxt/view/content/txt") != "", "the tavern's hires");
			Assert.Equal("Anna雇佣到了一名<color=#FF00FF>紫色</color>船长!!\n\n", game.Text(Hire + "/historyTxt/view/content/txt"));
		}

		[Fact]
		public void J25_FireACaptain()
		{
			game.Click(Bottom + "heroBtn");
			// The captain hired in J24 is the first one shown.
			Assert.Equal("<color=#FF00FF>周岚</color>", game.Text(Captain + "/nameTxt"));
			game.Click(Captain + "/fireBtn");
			game.Click("uiCanvas/Alert(Clone)/okBtn");
			game.Until(() => game.Text(Captain + "/numTxt") == "船长数量:2/10", "the captain fired");
			Assert.DoesNotContain(Proxies.captain.captainlist, c => c.name == "周岚");
			Assert.Equal("<color=#00FF00>林航</color>", game.Text(Captain + "/nameTxt"));
		}

		[Fact]
		public void J26_LevelUpACaptainNoFurtherThanTradeLevelPlusThree()
		{
			game.Click(Captain + "/upBtn");
			// The history of the levels the captain started with.
			game.Until(() => game.Text(LvUp + "/introTxt") != "", "the level-up history");
			// The history lists levels newest first, one line each: level 3 and then level 2.
			Assert.Matches("^3级 .*\n2级 .*\n$", game.Text(LvUp + "/introTxt"));
			game.Click(LvUp + "/tab/0");
			Assert.Equal("30", game.Text(LvUp + "/m1Txt"));
			game.Click(LvUp + "/upBtn2");
			game.Until(() => game.Text(LvUp + "/prop/lvTxt") == "4", "a level up");
			// Attack at level 4 is the base for the gains checked after the next four levels.
			int attack = Proxies.captain.GetCaptain(1).attackAdd;
			game.Click(LvUp + "/tab/0(Clone)");
			// Each pass waits for its own level; the lambda reads lv before the pass ends, so the
			// shared loop variable is never read late.
			for (int lv = 5; lv <= 8; lv++)
			{
				game.Click(LvUp + "/upBtn2");
				game.Until(() => game.Text(LvUp + "/prop/lvTxt") == lv.ToString(), "a directed level up");
			}
			// Four levels, 5 to 8, add 16 attack, which is 4 per level.
			Assert.Equal(attack + 16, Proxies.captain.GetCaptain(1).attackAdd);
			game.Click(LvUp + "/upBtn2");
			// One more tap is refused by the cap, and Newest reads the warning.
			game.Until(() => Newest() == "船长等级不能超过贸易等级3级", "the level cap");
			Assert.Equal(8, Proxies.captain.GetCaptain(1).level);

			game.Click(LvUp + "/reloadBtn");
			// Retraining takes the captain back one level, to 7.
			game.Until(() => game.Text(LvUp + "/prop/lvTxt") == "7", "the retraining");
			// Level 7 is three levels above 4, so the gain is 3 × 4 = 12.
			Assert.Equal(attack + 12, Proxies.captain.GetCaptain(1).attackAdd);
			// The history now starts with level 7, followed by five more lines.
			Assert.Matches("^7级 .*\n(.*\n){5}$", game.Text(LvUp + "/introTxt"));
			game.Click(LvUp + "/bg/closeBtn");
		}

		[Fact]
		public void J27_StarUpACaptainBuyingWhatIsMissing()
		{
			// Tapping the cloned row selects the next captain in the list.
			game.Click(Captain + "/captain/view/content/bgGroup/bg(Clone)");
			Assert.Equal("<color=#D9D9D9>赵海</color>", game.Text(Captain + "/nameTxt"));
			game.Click(Captain + "/starBtn");
			Assert.Equal("<color=#FF0000>0/5</color>", game.Text(Star + "/numTxtG/0"));
			game.Click(Star + "/btn");
			// Starring up without the items only raises an alert.
			Assert.Equal("道具数量不足", game.Text("uiCanvas/Alert(Clone)/txt"));
			game.Click("uiCanvas/Alert(Clone)/okBtn");
			Assert.Equal(0, Sent<messages.up.UpStar>());

			for (int i = 0; i < 3; i++)
			{
				game.Click(Star + "/btnG/" + i);
				game.Click("uiCanvas/MoneyAlert(Clone)/btn0");
				// Each buy waits for its own BuyDirect (i + 1 in all) and for the money alert to
				// close before the next item's button is tapped.
				game.Until(() => Sent<messages.up.BuyDirect>() == i + 1 && game.Find("uiCanvas/MoneyAlert(Clone)") == null, "an item bought");
			}
			game.Until(() => game.Text(Star + "/numTxtG/2") == "<color=#00FF00>1/1</color>", "the bought items");
			game.Click(Star + "/btn");
			game.Until(() => Proxies.captain.GetCaptain(2).quality == 2, "the star up");
			// All three items, 2001, 2501 and 2502, are used up by the star up, the bought ones
			// included.
			Assert.Equal(0, Count(2001) + Count(2501) + Count(2502));
			game.Until(() => game.Find(Star) == null, "the star-up panel to close");
		}

		[Fact]
		public void J28_LearnUpgradeAndRemoveASkill()
		{
			game.Click(Captain + "/captain/view/content/bgGroup/bg(Clone)");
			Assert.Equal("<color=#00FF00>林航</color>", game.Text(Captain + "/nameTxt"));
			Assert.Equal("学习", game.Text(Captain + "/iconsTxt/0"));
			game.Click(Captain + "/icons/0");
			game.Click("uiCanvas/captainskillstudy(Clone)/btn");
			// Learning turns slot 0's label into the skill's first tier.
			game.Until(() => game.Text(Captain + "/iconsTxt/0") == "1阶", "the skill learnt");

			game.Click(Captain + "/icons/0");
			Assert.Equal("需要船长等级:2", game.Text(Skill + "/lvTxt"));
			game.Click(Skill + "/btn");
			game.Until(() => game.Text(Skill + "/lvTxt") == "需要船长等级:3", "the skill's next level");
			Assert.Equal(new[] { 1, 4 }, Proxies.captain.GetCaptain(1).kungfulist);
			// The last book went into that level.
			Assert.Equal(0, Count(4001));
			game.Click(Skill + "/btn");
			// With no books left, the upgrade is refused by a notice.
			Assert.Equal("技能书数量不足", game.Notice());
			game.Click(Skill + "/rBtn");
			game.Click("uiCanvas/Alert(Clone)/okBtn");
			// Removal asks for confirmation; after it, slot 0 offers learning again.
			game.Until(() => game.Text(Captain + "/iconsTxt/0") == "学习", "the skill removed");
			Assert.Equal(new[] { 1 }, Proxies.captain.GetCaptain(1).kungfulist);
		}

		[Fact]
		public void J29_StrengthenEquipment()
		{
			game.Click(Bottom + "strengthBtn");
			game.Click(Equip + "/icon");
			game.Click("uiCanvas/chooseEquip(Clone)/iconGroup/0");
			Assert.Equal("<color=#D9D9D9>铁炮</color>", game.Text(Equip + "/nameTxt"));
			Assert.Equal("90%", game.Text(Equip + "/rateTxt"));
			game.Click(Equip + "/btn0");
			// btn0 raises the success rate from 90% to 100% before btn1 strengthens, so success is
			// expected next.
			Assert.Equal("100%", game.Text(Equip + "/rateTxt"));
			game.Click(Equip + "/btn1");
			game.Until(() => game.Find("aniCanvas/强化成功(Clone)") != null, "the success shown");
			Assert.Equal("<color=#D9D9D9>铁炮+1</color>", game.Text(Equip + "/nameTxt"));
			Assert.Equal("耐久  50  →  150", game.Text(Equip + "/propTips"));
			Assert.Equal(2, Count(2002));
		}

		/// <summary>Pages the warehouse on to the item and taps it; its cell on the page.</summary>
		private int Select(string name)
		{
			// Cells are read from the same group on every page; only what the page shows changes.
			Transform cells = game.Find(Depot + "/iconGroup").transform;
			for (int page = 1; ; page++)
			{
				for (int i = 0; i < cells.childCount; i++)
				{
					// Host.Click returns whether the tap landed; two frames let the name text
					// update, and none are spent on a miss.
					game.Frames(Player.Host.Click(cells.GetChild(i).gameObject) ? 2 : 0);
					// Contains, rather than equality, lets the name match texts wrapped in markup.
					if (game.Find(Depot + "/nameTxt") != null && game.Text(Depot + "/nameTxt").Contains(name))
					{
						// Returns the cell index on the current page, which J30 uses to read that
						// cell's count.
						return i;
					}
				}
				// page grows by one each pass, so an item that is not there fails this check
				// instead of paging forever.
				Assert.True(page < Proxies.player.vo.stockNum, name + " is not in the warehouse");
				game.Click(Depot + "/page/nextBtn");
			}
		}

		[Fact]
		public void J30_WarehouseUseRecycleAndBuySlots()
		{
			game.Click(Bottom + "depotBtn");
			Transform tabs = game.Find(Depot + "/tabGroup").transform;
			// The sixth tab's label is checked before that tab is tapped directly.
			Assert.Equal("其他", game.Find(Depot + "/tabTxtGroup").transform.GetChild(5).GetComponent<UnityEngine.UI.Text>().text);
			Assert.True(Player.Host.Click(tabs.GetChild(5).gameObject));
			int box = Select("宝箱");
			Assert.Equal("2", game.Text(Depot + "/iconTxtGroup/" + box));
			long money = Proxies.player.vo.money;
			game.Click(Depot + "/usedBtn");
			game.Until(() => Proxies.player.vo.money == money + 5000, "the box opened");
			// Opening one box leaves one, and a single item shows no count.
			game.Until(() => game.Text(Depot + "/iconTxtGroup/" + box) == "", "one box left, shown without a count");
			game.Click(Depot + "/tabGroup/0");

			Select("铁炮+1");
			game.Click(Depot + "/recycleBtn");
			game.Click("uiCanvas/moneySliderPanel(Clone)/okBtn");
			// Money is now the earlier 5000 plus 1500 from recycling.
			game.Until(() => Proxies.player.vo.money == money + 5000 + 1500, "the equipment recycled");
			Assert.Equal(0, Count(1001));

			// Pages forward until the add-slots cell appears.
			while (game.Find(Depot + "/addBtn") == null)
			{
				game.Click(Depot + "/page/nextBtn");
			}
			long gold = Proxies.player.Tongbao;
			game.Click(Depot + "/addBtn");
			game.Click("uiCanvas/MoneyAlert(Clone)/btn0");
			// The purchase brings the slot count to 50; with the add cell that is 51 cells, which
			// round up to 6 pages of ten.
			game.Until(() => Proxies.player.vo.stockNum == 50, "the slots bought");
			Assert.Equal(gold - 50, Proxies.player.Tongbao);
			// Fifty slots and the add cell, ten a page.
			Assert.EndsWith("/6", game.Text(Depot + "/pageTxt"));
		}
	}
}
