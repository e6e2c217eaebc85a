/*
 * Runs the trading features through the UI: it buys porcelain, unlocks goods in order, sells the
 * cargo where it sells, sells with gold once permits run out, browses trade navigation, buys
 * permits and reads the trade war totals. The tests run in name order on one shared game session,
 * so the cargo, money, permits and profits each leaves behind are what the next one checks. Server
 * state is sometimes changed directly, with a push or a panel reopening used to make the client
 * see it. ServerShip links the client's first deployed ship to the server's record of it.
 */
using System.Linq;
using managers;
using managers.data;
using messages.down;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Jobs 14 to 18: the exchange, trade navigation, trade permits and the trade war, in one program run.</summary>
	[Collection("game")]
	[TestCaseOrderer("Game.Tests.ByName", "Trade.Tests")]
	public partial class Jobs
	{
		private readonly GameFixture game;
		private const string Exchange = "uiCanvas/exchange(Clone)";
		private const string Business = "uiCanvas/business(Clone)";
		private const string GoAlert = "uiCanvas/cityGoAlert(Clone)";
		private const string PayAlert = "uiCanvas/MoneyAlert(Clone)";
		private const string Permits = "uiCanvas/snumAdd(Clone)";
		private const string War = "uiCanvas/campProfit(Clone)";
		private const string Info = "uiCanvas/mainui/info";

		public Jobs(GameFixture game)
		{
			this.game = game;
		}

		/// <summary>The player's first deployed ship as the server keeps it.</summary>
		private static ShipDetail ServerShip()
		{
			// Matches the client's first master ship id against the server's ship list. First
			// throws if the server has no ship with that id.
			return Server.Game.Find(Proxies.conf.roleid).shiplist.First(s => s.shipid == Proxies.ship.masterList[0]);
		}

		[Fact]
		public void J14_BuyGoodsInTheCityExchange()
		{
			game.EnterGame();
			game.Click("uiCanvas/mail(Clone)/bg/closeBtn");
			game.Click("sceneCanvas/btn1");
			// Goods slot 4 starts locked, and slot 0 is porcelain at 100 per unit with an empty
			// 100-unit hold.
			game.Shows(Exchange + "/nameTxt/4", "<color=#FF00FF>未解锁</color>");
			Assert.Equal("<color=#D9D9D9>瓷器</color>", game.Text(Exchange + "/nameTxt/0"));
			Assert.Equal("100", game.Text(Exchange + "/moneyTxt/0"));
			Assert.Equal("0/100", game.Text(Exchange + "/cargoIconTxt/0"));
			long money = Proxies.player.vo.money;
			game.Click(Exchange + "/btnG/0");
			game.Shows(Exchange + "/cargoIconTxt/0", "100/100");
			// Buying fills the hold, 100 units at 100 each, so money drops by 10000.
			Assert.Equal(money - 100 * 100, Proxies.player.vo.money);
			game.Shows(Info + "/moneyTxt", uihandler.DisStyle.GetSimpleNum(Proxies.player.vo.money));
			Assert.Equal("卖出导航", game.Text(Exchange + "/sellBtnTxt"));
			Assert.Equal("这些货物只能在西欧卖出", game.Text(Exchange + "/sellTxt"));
		}

		[Fact]
		public void J14_LockedGoodsUnlockInOrderAtTheirTradeLevel()
		{
			// Pearls need trade level 8; tea comes after spices.
			game.Click(Exchange + "/btnG/4");
			Assert.Equal("贸易等级不足，请先完成主线任务", game.Notice());
			game.Click(Exchange + "/btnG/3");
			Assert.Equal("需要依次解锁货物", game.Notice());
			long money = Proxies.player.vo.money;
			game.Click(Exchange + "/btnG/2");
			Assert.Equal("20", game.Text("uiCanvas/MoneyAlert2(Clone)/money1/txt"));
			game.Click("uiCanvas/MoneyAlert2(Clone)/btn0");
			game.Until(() => Proxies.goods.IsOpen(3), "the spices to be unlocked");
			// The dialog shows 20 while money drops by 20000. The ExUnlock request names currency
			// 1 for the button pressed.
			Assert.Equal(money - 20000, Proxies.player.vo.money);
			Assert.Equal(1, Server.StandIn.Received.OfType<messages.up.ExUnlock>().Last().currency);
			// The exchange stays open behind the dialog.
			game.Shows(Exchange + "/nameTxt/2", "<color=#00CCFF>香料</color>");
			Assert.Equal("买入", game.Text(Exchange + "/btnTxt/2"));
		}

		[Fact]
		public void J15_SellTheCargoWhereItSells()
		{
			game.Click(Exchange + "/sellBtn");
			// The first city in the sales list offers a profit of 10000 on the porcelain.
			game.Shows(Business + "/eg/txtListG/0/txt", "<color=#00FF00>10000</color>");
			string city = game.Text(Business + "/eg/txtListG/0/nameTxt");
			game.Click(Business + "/eg/btnG/0");
			game.Click(GoAlert + "/btn1");
			game.Shows("sceneCanvas/nameTxt", city);
			game.Click("sceneCanvas/btn1");
			game.Shows(Exchange + "/sellBtnTxt", "卖出");
			// Selling 100 units for a 20K total on a 10000 outlay gives the 10000 profit shown,
			// and uses one permit.
			Assert.Equal("20K", game.Text(Exchange + "/totalTxt"));
			Assert.Equal("10000", game.Text(Exchange + "/profitTxt"));
			long money = Proxies.player.vo.money;
			int permits = Proxies.player.vo.snum;
			game.Click(Exchange + "/sellBtn");
			game.Shows(Exchange + "/cargoIconTxt/0", "0/100");
			Assert.Equal(money + 20000, Proxies.player.vo.money);
			game.Shows(Info + "/snumTxt", (permits - 1).ToString());
		}

		[Fact]
		public void J15_WithoutPermitsGoldPaysAndTheCampRuleRefuses()
		{
			// The permits are used up, and the hold is full of porcelain again.
			messages.down.PlayGame player = Server.Game.Find(Proxies.conf.roleid);
			player.snum = 0;
			ServerShip().cargo = new Cargo { goodsid = 1, num = 100 };
			// The push makes the client reread its permit count, which becomes 0. Reopening the
			// exchange refreshes the view of the swapped cargo.
			Server.Game.Push(Proxies.conf.roleid, "ExAddSnum", new ExAddSnum());
			game.Shows(Info + "/snumTxt", "0");
			game.Click(Exchange + "/bg/closeBtn");
			game.Click("sceneCanvas/btn1");
			game.Shows(Exchange + "/sellBtnTxt", "卖出");

			// Meanwhile the hold came to carry this camp's wool, which the server will not buy here.
			ServerShip().cargo = new Cargo { goodsid = 4, num = 100 };
			game.Click(Exchange + "/sellBtn");
			Assert.Equal("当前贸易许可证数量为0 是否花费金币强行卖出", game.Text(PayAlert + "/txt"));
			Assert.Equal(player.snumTongbao.ToString(), game.Text(PayAlert + "/money/txt"));
			game.Click(PayAlert + "/btn0");
			game.Until(() => game.Notice() == "这些货物只能在北欧卖出", "the camp rule");

			ServerShip().cargo = new Cargo { goodsid = 1, num = 100 };
			long gold = Proxies.player.Tongbao;
			game.Click(Exchange + "/sellBtn");
			game.Click(PayAlert + "/btn0");
			game.Shows(Exchange + "/cargoIconTxt/0", "0/100");
			// The forced sale costs snumTongbao in gold, and the permit count stays at 0.
			Assert.Equal(gold - player.snumTongbao, Proxies.player.Tongbao);
			Assert.Equal("0", game.Text(Info + "/snumTxt"));
		}

		[Fact]
		public void J16_TradeNavigationShowsWhereToBuyAndSell()
		{
			game.Click("uiCanvas/mainui/bottom/btnsH/content/businessBtn");
			// With an empty hold it opens on where to buy, in this city.
			game.Shows(Business + "/ep/names/0", "<color=#D9D9D9>羊毛</color>");
			Assert.Equal("100", game.Text(Business + "/ep/moneyTxt/0"));
			// The client asks the server about the player's current city.
			Assert.Equal(Proxies.player.vo.zone.cityid, Server.StandIn.Received.OfType<messages.up.EpCity>().Last().cityid);
			Assert.Equal(game.FromServer<EpCity>().buyList.Count, game.Rows(Business + "/ep/icon"));

			game.Click(Business + "/tab/0(Clone)");
			game.Until(() => game.Find(Business + "/eg/group/view/content/txt") != null && game.Text(Business + "/eg/group/view/content/txt").Contains("获利10000"), "the recent trades");
			game.Shows(Business + "/eg/txtListG/0/nameTxt", "青石港");
			// Every city that buys the cargo, a row each as they come in.
			game.Until(() => game.Rows(Business + "/eg/txtListG") == game.FromServer<EgEnter>().datalist.Count, "a row for every city");
			Assert.Equal(4, game.Rows(Business + "/eg/txtListG"));

			game.Click(Business + "/tab/0");
			game.Click(Business + "/ep/tab/0");
			game.Shows(Business + "/ep/names/0", "<color=#D9D9D9>瓷器</color>");
			Assert.Equal("青石港", game.Text(Business + "/ep/cityTitle"));
			// All five goods the city sells.
			Assert.Equal(5, game.FromServer<EpCity>().buyList.Count);
			Assert.Equal(5, game.Rows(Business + "/ep/icon"));
			game.Click(Business + "/ep/btn1");
			game.Shows(GoAlert + "/txt", "前往青石港");
			Assert.Equal("航行前往", game.Text(GoAlert + "/btn0Txt"));
			game.Click(GoAlert + "/btn1");
			game.Shows("sceneCanvas/nameTxt", "青石港");
		}

		[Fact]
		public void J17_BuyTradePermits()
		{
			int free = Proxies.player.vo.freeAddsnum;
			int permits = Proxies.player.vo.snum;
			string max = "/" + VariableData.SnumMax();
			game.Click(Info + "/snumBtn");
			game.Shows(Permits + "/numTxt", "当前贸易许可证:" + permits + max);
			// Today's free adds go first, then each costs gold.
			for (; free > 0; free--)
			{
				Assert.Equal("今日免费次数:" + free, game.Text(Permits + "/freeTxt"));
				game.Click(Permits + "/btn");
				permits += VariableData.SnumPoints();
				game.Shows(Permits + "/numTxt", "当前贸易许可证:" + permits + max);
			}
			Assert.Equal(permits.ToString(), game.Text(Info + "/snumTxt"));
			game.Shows(Permits + "/moneyTxt", Proxies.player.vo.snumTongbao.ToString());
			long gold = Proxies.player.Tongbao;
			game.Click(Permits + "/btn");
			game.Shows(Permits + "/numTxt", "当前贸易许可证:" + (permits + VariableData.SnumPoints()) + max);
			Assert.Equal(gold - Proxies.player.vo.snumTongbao, Proxies.player.Tongbao);
		}

		[Fact]
		public void J18_ViewTheTradeWar()
		{
			// Both sales went to camp 1's total, each with its toast.
			Assert.Equal("20000", game.Text("uiCanvas/mainui/campProfit/camp1Txt"));
			Assert.Equal("北欧+10000", game.Text("uiCanvas/mainui/campProfit/player(Clone)/introTxt"));

			// Midnight: camp 1 wins the day.
			Server.Game.EndTradeDay();
			game.Until(() => game.Find("aniCanvas/贸易战(Clone)") != null, "the win animation");
			game.Shows("uiCanvas/mainui/campProfit/camp1Txt", "0");

			game.Click("uiCanvas/mainui/campProfit/bg");
			game.Shows(War + "/roleTxt", "Anna");
			Assert.Equal("今日贸易情况", game.Text(War + "/pageTxt"));
			Assert.Equal("20000", game.Text(War + "/moneyTxt"));
			Assert.Equal("(总共获得过1次贸易冠军)", game.Text(War + "/introTxt"));
			Assert.Equal("0", game.Text(War + "/camp1/moneyTxt"));
			game.Click(War + "/page/nextBtn");
			game.Shows(War + "/pageTxt", "1日前贸易情况");
			game.Shows(War + "/camp1/moneyTxt", "20000");
			Assert.Contains("Anna", game.Text(War + "/camp1/list/0/roleTxt"));
		}
	}
}
