using System.Linq;
using managers;
using UnityEngine;
using Xunit;
using static Game.Tests.GameFixture;

namespace Game.Tests
{
	/// <summary>Jobs 41 to 45: the shop, top-up, monthly card, VIP and first recharge, in one program run.</summary>
	[Collection("game")]
	[TestCaseOrderer("Game.Tests.ByName", "Shop.Tests")]
	public partial class Jobs
	{
		/// <summary>
		/// The one fixture for the whole collection, so game state carries from test to test.
		/// </summary>
		private readonly GameFixture game;
		private const string Mall = "uiCanvas/mall(Clone)";
		private const string Goods = Mall + "/mall/items/view/content";
		private const string Charge = Mall + "/charge/items/view/content";
		private const string Pay = "uiCanvas/payChooseCn(Clone)";

		public Jobs(GameFixture game)
		{
			this.game = game;
		}

		/// <summary>
		/// The first wait checks childCount, so GetChild is never called past the last child, where
		/// it would throw inside the second wait's condition.
		/// </summary>
		private void ClickChild(string path, int index)
		{
			game.Until(() => game.Find(path) != null && game.Find(path).transform.childCount > index, path + " child " + index);
			game.Until(() => Player.Host.Click(game.Find(path).transform.GetChild(index).gameObject), "a tap on " + path + " child " + index);
			game.Frames(2);
		}

		[Fact]
		public void J41_BuyGoodsInTheShop()
		{
			game.EnterGame();
			game.Click("uiCanvas/mail(Clone)/bg/closeBtn");
			game.Click("uiCanvas/mainui/top/mallBtn");
			game.Until(() => game.Find(Goods + "/txtG/0/txt") != null, "the shop's goods");
			Assert.Equal("<color=#00FF00>宝箱</color>", game.Text(Goods + "/txtG/0/txt"));
			Assert.Equal("50", game.Text(Goods + "/txtG/0/moneyTxt"));
			// Three licences at the discounted 16 in one purchase: the arrow steps the quantity once a tap.
			long gold = Proxies.player.Tongbao;
			int licences = Count(3004);
			game.Click(Goods + "/bgGroup/0(Clone)");
			game.Click(Mall + "/mall/page/nextBtn");
			game.Click(Mall + "/mall/page/nextBtn");
			// The quantity starts at one, so two taps give 3, and 3 × 16 is the 48 shown.
			Assert.Equal("3", game.Text(Mall + "/mall/numTxt"));
			Assert.Equal("48", game.Text(Mall + "/mall/moneyTxt"));
			game.Click(Mall + "/mall/btn");
			game.Until(() => Count(3004) == licences + 3, "three bought");
			// One ShopBuy carrying a count of three, not three separate requests.
			Assert.Equal(3, Server.StandIn.Received.OfType<messages.up.ShopBuy>().Last().count);
			Assert.Equal(gold - 48, Proxies.player.Tongbao);

			int boxes = Count(3001);
			gold = Proxies.player.Tongbao;
			// The box costs 50 with a daily limit of 2, so this purchase drops the shown limit
			// from 2 to 1.
			game.Click(Goods + "/bgGroup/0");
			Assert.Equal("每日限购:2", game.Text(Mall + "/mall/limitTxt"));
			game.Click(Mall + "/mall/btn");
			game.Until(() => Count(3001) == boxes + 1, "the box bought");
			Assert.Equal(gold - 50, Proxies.player.Tongbao);
			Assert.Equal("每日限购:1", game.Text(Mall + "/mall/limitTxt"));
			// The main screen's gold text is waited for, as it may update frames after the proxy
			// does.
			game.Until(() => game.Text("uiCanvas/mainui/info/tongbaoTxt") == (gold - 50).ToString(), "the gold shown");
		}

		[Fact]
		public void J41_ShopRefusesPastTheDailyLimitOrWithoutGold()
		{
			// The box is still selected from the previous test; this buy uses its last daily
			// purchase.
			game.Click(Mall + "/mall/btn");
			game.Until(() => game.Text(Mall + "/mall/limitTxt") == "每日限购:0", "the limit reached");
			int buys = Sent<messages.up.ShopBuy>();
			game.Click(Mall + "/mall/btn");
			Assert.Equal("商品每日限量，请明天再来", game.Notice());
			// The limit refusal happens on the client: the ShopBuy count is unchanged.
			Assert.Equal(buys, Sent<messages.up.ShopBuy>());

			long gold = Proxies.player.Tongbao;
			// The third goods entry costs 1000, more than the gold left, but here a request does
			// go out and the server's refusal comes back as a notice.
			ClickChild(Goods + "/bgGroup", 2);
			Assert.Equal("1000", game.Text(Mall + "/mall/moneyTxt"));
			game.Click(Mall + "/mall/btn");
			game.Until(() => game.Notice() == "金币不够", "the server's refusal");
			Assert.Equal(gold, Proxies.player.Tongbao);
		}

		[Fact]
		public void J42_TopUpGoldGrantsNothingUntilTheServerConfirmsPayment()
		{
			ClickChild(Mall + "/tab", 1);
			game.Until(() => game.Text(Charge + "/txtListGroup/0/tongbaoTxt") == "120金币", "the gold packs");
			Assert.Equal("限购1次", game.Text(Charge + "/txtListGroup/0/tipsTxt"));
			Assert.Equal("US$0.99", game.Text(Charge + "/txtListGroup/0/priceTxt"));
			long gold = Proxies.player.Tongbao;
			game.Click(Charge + "/btnG/0");
			Assert.Equal("120金币", game.Text(Pay + "/tongbaoTxt"));
			Assert.Equal("US$0.99", game.Text(Pay + "/totalTxt"));
			// The amount field is read-only for a fixed pack.
			Assert.False(game.Find(Pay + "/inputTxt").GetComponent<UnityEngine.UI.InputField>().interactable);
			game.Click(Pay + "/btnWx");
			// Thirty frames after choosing a payment way, still no Purchase request and no gold.
			game.Frames(30);
			Assert.Equal(0, Sent<messages.up.Purchase>());
			Assert.Equal(gold, Proxies.player.Tongbao);

			// What the server sends once a paid receipt checks out.
			messages.down.PlayGame p = Server.Game.Find(Proxies.conf.roleid);
			// The server's stored role is edited first, then PurchaseOK is pushed; the waits check
			// that gold follows, the pay panel closes and the VIP tab appears.
			p.tongbao += 120;
			p.vtb += 120;
			p.firstRecharge = 2;
			Server.Game.Push(Proxies.conf.roleid, "PurchaseOK", new messages.down.PurchaseOK());
			game.Until(() => Proxies.player.Tongbao == gold + 120, "the gold granted");
			game.Until(() => game.Find(Pay) == null, "the pay panel to close");
			game.Until(() => game.Find(Mall + "/vip/titleTxt") != null, "the VIP tab");
		}

		[Fact]
		public void J43_MonthlyCardGoesThroughTheSamePayment()
		{
			game.Click(Mall + "/tab/0(Clone)#2");
			game.Until(() => game.Text(Charge + "/txtListGroup/0/tongbaoTxt") == "月卡\n\r立即获得300金币", "the monthly card");
			Assert.Equal("(30天内每天登录赠送100金币)", game.Text(Charge + "/txtListGroup/0/introTxt"));
			// The monthly card tab holds one entry, so no cloned second row exists.
			Assert.Null(game.Find(Charge + "/txtListGroup/0(Clone)"));
			long gold = Proxies.player.Tongbao;
			game.Click(Charge + "/btnG/0");
			Assert.Equal("300金币", game.Text(Pay + "/tongbaoTxt"));
			game.Click(Pay + "/btnWx");
			game.Frames(30);
			Assert.Equal(0, Sent<messages.up.Purchase>());
			Assert.Equal(gold, Proxies.player.Tongbao);
			// Closing the pay panel leaves the mall open for J44 to close.
			game.Click(Pay + "/bg/closeBtn");
		}

		[Fact]
		public void J44_ClaimAReachedVipLevelsGiftOnce()
		{
			game.Click(Mall + "/bg/closeBtn");
			game.Click("uiCanvas/mainui/top/vipBtn");
			game.Until(() => game.Find(Mall + "/vip/btn") != null, "the VIP page");
			Assert.Equal("VIP1 特权", game.Text(Mall + "/vip/titleTxt"));
			Assert.Equal("领取", game.Text(Mall + "/vip/btnTxt"));
			// The VIP1 gift includes one box (item 3001).
			int boxes = Count(3001);
			game.Click(Mall + "/vip/btn");
			game.Until(() => game.Text(Mall + "/vip/btnTxt") == "已领取", "the gift claimed");
			Assert.Equal(boxes + 1, Count(3001));
			// Each of the gift's two items flies to the warehouse once, the second 0.2 s after the first.
			System.Collections.Generic.HashSet<GameObject> flights = new System.Collections.Generic.HashSet<GameObject>();
			// Fifteen frames are sampled; the set keeps distinct objects, so one flight seen over
			// several frames counts once.
			for (int frame = 0; frame < 15; frame++)
			{
				Transform canvas = game.Find("aniCanvas").transform;
				for (int i = 0; i < canvas.childCount; i++)
				{
					if (canvas.GetChild(i).name == "feifei")
					{
						flights.Add(canvas.GetChild(i).gameObject);
					}
				}
				game.Frames(1);
			}
			Assert.Equal(2, flights.Count);
			// After the claim the button is gone.
			Assert.Null(game.Find(Mall + "/vip/btn"));

			game.Click(Mall + "/vip/page/nextBtn");
			game.Until(() => game.Text(Mall + "/vip/titleTxt") == "VIP2 特权", "the next level");
			// VIP2 is not reached, so its page shows neither button nor button text.
			Assert.Null(game.Find(Mall + "/vip/btn"));
			Assert.Null(game.Find(Mall + "/vip/btnTxt"));
		}

		[Fact]
		public void J45_ClaimTheFirstRechargeBonus()
		{
			const string first = "uiCanvas/firstrecharge(Clone)";
			game.Click(Mall + "/bg/closeBtn");
			game.Click("uiCanvas/mainui/top/firstBtn");
			// The first-recharge panel's btn1 leads to the gold packs in the mall's charge page.
			game.Click(first + "/btn1");
			game.Until(() => game.Find(Charge + "/txtListGroup/0/tongbaoTxt") != null, "the gold packs");
			game.Click(Mall + "/bg/closeBtn");

			game.Click("uiCanvas/mainui/top/firstBtn");
			// The bonus's first icon shows 2, matching the two boxes the claim adds.
			game.Until(() => game.Find(first + "/iconTxtG/0") != null && game.Text(first + "/iconTxtG/0") == "2", "the bonus");
			int boxes = Count(3001);
			game.Click(first + "/btn0");
			game.Until(() => game.Find(first) == null, "the panel to close");
			Assert.Equal(boxes + 2, Count(3001));
			// Once claimed, the first-recharge button leaves the main screen.
			game.Until(() => game.Find("uiCanvas/mainui/top/firstBtn") == null, "the button to go");
		}
	}
}
