using System;
using System.Linq;
using System.Net.WebSockets;
using System.Threading;
using managers;
using UnityEngine;
using Xunit;
using static Game.Tests.GameFixture;

namespace Game.Tests
{
	/// <summary>Jobs 8 to 12: the sea map, the minimap, instant arrival, leaving port and the sea lanes, in one program run.</summary>
	[Collection("game")]
	[TestCaseOrderer("Game.Tests.ByName", "Sailing.Tests")]
	public partial class Jobs
	{
		private readonly GameFixture game;
		/// <summary>
		/// Static because xUnit builds a new Jobs instance for every test, and the client J08
		/// connects must still exist in J12.
		/// </summary>
		private static Other bob;
		private const string MiniMap = "uiCanvas/minimap(Clone)";
		private const string Intro = "uiCanvas/minimapCityIntro(Clone)";

		public Jobs(GameFixture game)
		{
			this.game = game;
		}

		/// <summary>Another player's client: its own socket, sending as its role.</summary>
		private sealed class Other
		{
			private readonly ClientWebSocket ws = new ClientWebSocket();
			/// <summary>
			/// Field initializers run before the constructor body, so this role exists on the
			/// server before the socket connects.
			/// </summary>
			public readonly string roleid = Server.Game.NewPlayer("Bob", 1, 1);

			public int team
			{
				// The ship object names below embed this value, as in role_<team>_leader.
				get { return Team(roleid); }
			}

			public Other()
			{
				ws.Options.Proxy = null;
				// Waiting on the connect means Send can be called right after construction.
				ws.ConnectAsync(new Uri("ws://127.0.0.1:" + Server.StandIn.port + "/server_ws/up"), CancellationToken.None).Wait();
			}

			public void Send(ProtoBuf.IExtensible msg)
			{
				// Each message is framed together with this role's id and sent as one binary
				// message; waiting on every send keeps the messages in order.
				ws.SendAsync(GameFixture.Frame(roleid, msg), WebSocketMessageType.Binary, true, CancellationToken.None).Wait();
			}
		}

		private static T Last<T>()
		{
			// Returns the default, null, when nothing of that type has been received yet, and the
			// Until conditions below rely on that.
			return Server.StandIn.Received.OfType<T>().LastOrDefault();
		}

		private Camera Camera
		{
			get { return game.Find("MainCamera").GetComponent<Camera>(); }
		}

		/// <summary>A tap on the sea map at a cell (y down), as the screen shows it now.</summary>
		private void TapSea(int x, int y)
		{
			// For example, cell (66,64) becomes world (21.12, -20.48) before it is converted to
			// screen pixels; the map reads the tap from this mouse position.
			Input.mousePosition = Camera.WorldToScreenPoint(new Vector3(x * 0.32f, -y * 0.32f));
			game.Click("mapBg");
		}

		private Vector3 Ship(string name)
		{
			return game.Find(name).transform.position;
		}

		[Fact]
		public void J08_SailTheSeaMap()
		{
			game.EnterGame();
			bob = new Other();
			game.Click("sceneCanvas/btn5");
			game.Until(() => game.Find("player_leader") != null, "the sea map");
			Assert.Equal("现位于:北欧(60,60)", game.Text("uiCanvas/mainui/info/zoneTxt"));

			// Two fingers closing zoom out.
			float size = Camera.orthographicSize;
			// The fingers start 800 pixels apart and close to 400, one frame each.
			Input.touches = new[] { new Touch { position = new Vector2(500, 500) }, new Touch { position = new Vector2(1300, 500) } };
			game.Frames(1);
			Input.touches = new[] { new Touch { position = new Vector2(700, 500) }, new Touch { position = new Vector2(1100, 500) } };
			game.Frames(1);
			// Clearing the touches keeps the pinch from carrying into later frames.
			Input.touches = new Touch[0];
			Assert.True(Camera.orthographicSize > size);

			TapSea(66, 64);
			// The stop message ends the sail, so the route and position checks below see final
			// values.
			game.Until(() => Last<messages.up.SceneStop>() != null, "the ship to stop");
			messages.up.SceneLine line = Last<messages.up.SceneLine>();
			// The route sent must begin at the ship's cell and end at the tapped one.
			Assert.Equal(new[] { 60, 60, 66, 64 }, new[] { line.line[0].x, line.line[0].y, line.line.Last().x, line.line.Last().y });
			Assert.Equal(new[] { 66, 64 }, new[] { Last<messages.up.SceneStop>().x, Last<messages.up.SceneStop>().y });
			Assert.Equal("现位于:北欧(66,64)", game.Text("uiCanvas/mainui/info/zoneTxt"));

			// Another player sails out of the same port, along a route, and into port again.
			string other = "role_" + bob.team + "_leader";
			bob.Send(new messages.up.LeavePort());
			bob.Send(new messages.up.SceneDone());
			game.Until(() => game.Find(other) != null, "the other ship");
			// The new ship sits on the port's cell (60,60), which is world (19.2, -19.2).
			Assert.Equal(new Vector2(60 * 0.32f, -60 * 0.32f), (Vector2)Ship(other));
			messages.up.SceneLine route = new messages.up.SceneLine();
			route.line.Add(new messages.up.Pos { x = 60, y = 60 });
			route.line.Add(new messages.up.Pos { x = 60, y = 70 });
			bob.Send(route);
			// Waits until the ship is more than one unit south of the port, y below -20.2; the
			// route's end at (60,70) lies at y -22.4.
			game.Until(() => Ship(other).y < -60 * 0.32f - 1, "the other ship to sail");
			bob.Send(new messages.up.ArrivePort { cityid = 2 });
			// Entering a port removes the other ship from this player's map.
			game.Until(() => game.Find(other) == null, "the other ship to go");

			// A city's marker: the ship sails there and enters port.
			game.Click("mapItems/cityBtn2(Clone)");
			game.Until(() => game.Find("City") != null, "the port", 60);
			Assert.Equal(3, Last<messages.up.ArrivePort>().cityid);
			Assert.Equal("白沙港", game.Text("sceneCanvas/nameTxt"));
		}

		[Fact]
		public void J09_PickADestinationOnTheMinimap()
		{
			game.Click("uiCanvas/mainui/top/mapBtn");
			Assert.Equal("红礁港", game.Text(MiniMap + "/txts/city4Txt"));
			game.Click(MiniMap + "/items/city4");
			// The time text stays empty until the city's details arrive, so this waits for them
			// before the EpCity request is checked.
			game.Until(() => game.Text(Intro + "/goodsTimeTxt") != "", "the city's prices");
			Assert.Equal(4, Last<messages.up.EpCity>().cityid);
			Assert.Equal("红礁港", game.Text(Intro + "/titleTxt"));
			// 29 legs of the route from 白沙港 at the fleet's speed, 10.
			Assert.Equal("预计到达时间:15:28秒", game.Text(Intro + "/cityTimeTxt"));
			Assert.Contains("丝绸", game.Text(Intro + "/txtG/0"));
			// A price row for every good the city sells.
			Assert.Equal(2, game.FromServer<messages.down.EpCity>().buyList.Count);
			Assert.Equal(2, game.Rows(Intro + "/iconG"));
			Assert.Equal("今日免费次数:3", game.Text(Intro + "/txt2"));

			// Sailing there leaves port first.
			game.Click(Intro + "/btn1");
			// Both checks are needed: J08 ended in port, so a City object alone could still match
			// the port the ship left.
			game.Until(() => game.Find("City") != null && game.Text("sceneCanvas/nameTxt") == "红礁港", "the port", 60);
			Assert.Equal(4, Last<messages.up.ArrivePort>().cityid);
		}

		[Fact]
		public void J10_ArriveNowAtAnOpenCityOnly()
		{
			game.Click("uiCanvas/mainui/top/mapBtn");
			game.Click(MiniMap + "/items/city3");
			game.Click(Intro + "/btn2");
			game.Until(() => game.Text("sceneCanvas/nameTxt") == "白沙港", "the arrival");
			Assert.Equal(3, Last<messages.up.ArriveNow>().cityid);
			// The free count shown as 3 in J09 drops by one for this arrival.
			Assert.Equal(2, Proxies.player.vo.freeArrivenum);

			game.Click("uiCanvas/mainui/top/mapBtn");
			game.Click(MiniMap + "/items/city6");
			game.Click(Intro + "/btn2");
			Assert.Equal("该城市尚未开放，请先完成主线任务", game.Notice());
			// Still a single ArriveNow, so the closed city is refused without a message.
			Assert.Single(Server.StandIn.Received.OfType<messages.up.ArriveNow>());
			// Both panels are closed so J11 starts from the port screen.
			game.Click(Intro + "/bg/closeBtn");
			game.Click(MiniMap + "/closeBtn");
		}

		[Fact]
		public void J11_LeavePort()
		{
			game.Click("sceneCanvas/btn5");
			game.Until(() => game.Find("player_leader") != null, "the sea map");
			// Leaving the port J10 arrived at puts the leader at cell (110,160), which is world
			// (35.2, -51.2).
			Assert.Equal(new Vector2(110 * 0.32f, -160 * 0.32f), (Vector2)Ship("player_leader"));
			Assert.Equal("现位于:北欧(110,160)", game.Text("uiCanvas/mainui/info/zoneTxt"));
		}

		[Fact]
		public void J12_CrossASeaLane()
		{
			// The other player is on the lane already.
			bob.Send(new messages.up.LeavePort());
			bob.Send(new messages.up.ArrivePort { cityid = 1 });
			// The arrow button of lane 1 opens the lane view.
			game.Click("mapItems/cityArrowBtn1(Clone)/btn");
			game.Until(() => game.Find("uiCanvas/roadUI(Clone)") != null, "the lane", 60);
			Assert.Equal(1, Last<messages.up.ArrivePort>().cityid);
			game.Until(() => game.Find("ship/role_" + bob.team) != null, "the other ship");
			string own = "ship/role_" + Team(Proxies.conf.roleid);
			float x = Ship(own).x;
			// x is read once, so the wait ends when the own ship has moved more than a unit along
			// the lane.
			game.Until(() => Ship(own).x > x + 1, "the ship to sail the lane");
			Assert.True(game.Find("uiCanvas/roadUI(Clone)/ship").transform.localPosition.x > -800);
			// The lane's event: an NPC marker halfway along it.
			Assert.Equal(new Vector3(160, 2, -45), game.Find("ship/黑胡子").transform.position);
			game.Click("ship/黑胡子");
			// The null check comes first, so the name is read only once the panel exists.
			game.Until(() => game.Find("uiCanvas/roleInfo(Clone)/info/nameTxt") != null && game.Text("uiCanvas/roleInfo(Clone)/info/nameTxt").Contains("黑胡子"), "the NPC's details");
			game.Click("uiCanvas/roleInfo(Clone)/bg/closeBtn");

			// When a fight on the lane closes, the server sets the fleet under way again.
			Proxies.fight.Dispatch(managers.events.FightEvent.FIGHT_CLOSE);
			// The event is dispatched straight to the fight proxy with no fight held; the wait
			// proves the client answers it with MoveStart.
			game.Until(() => Last<messages.up.MoveStart>() != null, "the fleet under way");
			game.Until(() => game.Find("player_leader") != null, "the sea at the lane's end", 120);
			Assert.NotNull(Last<messages.up.Arrive>());
			// The lane's end, cell (20,112), is world (6.4, -35.84).
			Assert.Equal(new Vector2(20 * 0.32f, -112 * 0.32f), (Vector2)Ship("player_leader"));
			Assert.Equal("现位于:西欧(20,112)", game.Text("uiCanvas/mainui/info/zoneTxt"));
		}
	}
}
