/*
 * Drives the game through the shared fixture by clicking and typing into UI paths, then waiting
 * with Until for a condition or asserting on texts and proxy state. The Jobs tests build on each
 * other: the terms, account and role made by one are what the next one finds. Two tests instead
 * start a separate Player process, each with its own data path. They send it text commands on
 * standard input, and Answer resends each command until the expected line comes back on standard
 * output.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using managers;
using Xunit;

namespace Game.Tests
{
	/// <summary>The jobs run in one program, in the order a new user meets them.</summary>
	[Collection("game")]
	[TestCaseOrderer("Game.Tests.ByName", "Game.Tests")]
	public partial class Jobs
	{
		private readonly GameFixture game;
		private const string Signin = "uiCanvas/Signin(Clone)";

		public Jobs(GameFixture game)
		{
			this.game = game;
		}

		[Fact]
		public void J01_VersionAndResourceCheckDownloadTheListedFiles()
		{
			game.Click("uiCanvas/Alert(Clone)/okBtn");
			game.Until(() => game.Find(Signin) != null, "the sign-in screen");
			// The names of the files in the data path's ab folder show which resources the check
			// downloaded.
			string[] files = Directory.GetFiles(Path.Combine(game.dataPath, "ab")).Select(Path.GetFileName).ToArray();
			Assert.Contains(files, f => f.StartsWith("data_"));
			Assert.Contains(files, f => f.StartsWith("europe_"));
			Assert.Equal("Local", game.Text(Signin + "/serverTxt"));
		}

		[Fact]
		public void J02_TermsMustBeAcceptedBeforeGoingOn()
		{
			const string terms = "uiCanvas/protocol(Clone)";
			game.Click(terms + "/btn");
			Assert.NotNull(game.Find(terms));
			// Pressing the button before ticking the toggle leaves the panel open and the flag
			// unset.
			Assert.False(Proxies.localData.allowProtocol);
			game.Click(terms + "/toggle");
			game.Click(terms + "/btn");
			game.Until(() => game.Find(terms) == null, "the terms to close");
			Assert.True(Proxies.localData.allowProtocol);
		}

		[Fact]
		public void J03_SignInRefusesAnEmptyFieldAndAWrongPassword()
		{
			game.Click(Signin + "/btnStart");
			game.Click(Signin + "/login/btn1");
			Assert.Equal("请输入帐号", game.Text(Signin + "/login/tipsTxt"));
			game.Type(Signin + "/login/aTxt", "nobody");
			game.Type(Signin + "/login/pTxt", "wrong");
			game.Click(Signin + "/login/btn1");
			// Any change from the empty-field tip means the server has answered, so the wrong
			// password is checked only after that answer.
			game.Until(() => game.Text(Signin + "/login/tipsTxt") != "请输入帐号", "the server's answer");
			Assert.Equal("您尚未登陆", game.Text(Signin + "/statusTxt"));
		}

		[Fact]
		public void J04_RegisterANewAccount()
		{
			game.Click(Signin + "/login/btn0");
			game.Type(Signin + "/reg/aTxt", "sailor");
			game.Type(Signin + "/reg/pTxt", "secret1");
			game.Type(Signin + "/reg/p1Txt", "secret1");
			game.Click(Signin + "/reg/btn0");
			game.Until(() => game.Text(Signin + "/statusTxt") == "sailor", "the new account signed in");
		}

		[Fact]
		public void J05_LogOffThenSignInAgain()
		{
			game.Click(Signin + "/btnStatus");
			game.Click("uiCanvas/Alert(Clone)/okBtn");
			game.Until(() => game.Text(Signin + "/statusTxt") == "您尚未登陆", "the log-off");
			// A taken name is refused, and leaves no half-made account for Start to go on with.
			game.Click(Signin + "/btnStatus");
			game.Click(Signin + "/login/btn0");
			game.Type(Signin + "/reg/aTxt", "sailor");
			game.Type(Signin + "/reg/pTxt", "secret1");
			game.Type(Signin + "/reg/p1Txt", "secret1");
			game.Click(Signin + "/reg/btn0");
			game.Until(() => game.Find(Signin + "/reg/tipsTxt") != null, "the refusal");
			Assert.Equal("帐号已经存在", game.Text(Signin + "/reg/tipsTxt"));
			game.Click(Signin + "/reg/bg/closeBtn");
			// With no account signed in after the refusal, Start opens the login panel, which the
			// next assert checks, instead of going on to role creation.
			game.Click(Signin + "/btnStart");
			Assert.NotNull(game.Find(Signin + "/login/btn1"));
			game.Type(Signin + "/login/aTxt", "sailor");
			game.Type(Signin + "/login/pTxt", "secret1");
			game.Click(Signin + "/login/btn1");
			// A signed-in account goes straight on to the game server's login.
			game.Until(() => game.Find(Signin) == null && game.Find("uiCanvas/RoleCreate(Clone)") != null, "sign-in to go on");
			Assert.Equal("sailor", Proxies.conf.account);
		}

		[Fact]
		public void J06_CreateARole()
		{
			const string create = "uiCanvas/RoleCreate(Clone)";
			// An empty name is typed first so that the game raises its alert, which must be closed
			// before the real name is entered.
			game.Type(create + "/nameTxt", "");
			game.Click(create + "/btn");
			Assert.Equal("请输入角色名", game.Text("uiCanvas/Alert(Clone)/txt"));
			game.Click("uiCanvas/Alert(Clone)/okBtn");
			game.Type(create + "/nameTxt", "Anna");
			game.Click(create + "/btn");
			game.Until(() => game.Find(create) == null, "the role to be made");
		}

		[Fact]
		public void J07_EnterTheGame()
		{
			game.Until(() => game.Find("City") != null && game.Find("uiCanvas/mainui") != null, "the first scene", 60);
			Assert.Equal("Anna", Proxies.player.vo.name);
			Assert.Equal(Proxies.player.vo.roleLevel.ToString(), game.Text("uiCanvas/mainui/info/lvTxt"));
			Assert.Equal("50K", game.Text("uiCanvas/mainui/info/moneyTxt"));
			Assert.Equal("青石港", game.Text("sceneCanvas/nameTxt"));
		}

		/// <summary>Without the server, the version check offers to reconnect, and a tap on it asks again.</summary>
		[Fact]
		public void J01_AnUnreachableServerAsksToReconnect()
		{
			// The "-offline" data path keeps this Player's files apart from the fixture's.
			// HTTP_PROXY points at port 1 on the local host, where the version check is expected
			// to find no server.
			BlockingCollection<string> lines = new BlockingCollection<string>();
			using Process player = StartPlayer(game.dataPath + "-offline", "http://127.0.0.1:1", lines);
			try
			{
				Answer(player, lines, "show uiCanvas/Alert(Clone)/txt", "txt \"无法连接服务器\"");
				Answer(player, lines, "click uiCanvas/Alert(Clone)/okBtn", "提示:无法连接服务器");
			}
			finally
			{
				// The kill runs in finally, so a failed assert does not leave the child process
				// running.
				player.Kill();
			}
		}

		/// <summary>The Player as start.sh runs it, its output lines gathered.</summary>
		private static Process StartPlayer(string dataPath, string proxy, BlockingCollection<string> lines)
		{
			ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"));
			start.RedirectStandardInput = true;
			start.RedirectStandardOutput = true;
			start.Environment["PERSISTENT_DATA_PATH"] = dataPath;
			start.Environment["HTTP_PROXY"] = proxy;
			Process player = new Process { StartInfo = start };
			// At the end of the output Data is null, and it is stored as an empty line.
			player.OutputDataReceived += (sender, e) => lines.Add(e.Data ?? "");
			player.Start();
			// Asynchronous reading can only begin after Start, and it is what feeds the lines
			// collection.
			player.BeginOutputReadLine();
			return player;
		}

		/// <summary>The command again until its answer shows, as the fixture waits for a tap to land.</summary>
		private static void Answer(Process player, BlockingCollection<string> lines, string command, string answer)
		{
			DateTime end = DateTime.Now.AddSeconds(60);
			string line = null;
			// Each pass writes the command and then takes lines until the answer appears or none
			// arrives within 500 ms. For example, if a click's target has not appeared yet and no
			// "ok" comes back, the click is sent again after that pause. Only an exact match ends
			// the loop, so a command may run more than once.
			while (line != answer)
			{
				// The deadline is checked before each send, so a timeout fails after about 60
				// seconds plus one last drain.
				Assert.True(DateTime.Now < end, "timed out waiting for " + answer + " after " + command);
				player.StandardInput.WriteLine(command);
				while (lines.TryTake(out line, 500) && line != answer)
				{
				}
			}
		}

		/// <summary>The Player as start.sh runs it, on this run's server: signed in, `quit` ends it.</summary>
		[Fact]
		public void J55_QuitSendsExitGameAndEndsTheProgram()
		{
			BlockingCollection<string> lines = new BlockingCollection<string>();
			using Process player = StartPlayer(game.dataPath + "-player", Environment.GetEnvironmentVariable("HTTP_PROXY"), lines);
			try
			{
				Action<string, string> until = (command, answer) => Answer(player, lines, command, answer);
				until("click uiCanvas/Alert(Clone)/okBtn", "ok");
				until("click uiCanvas/protocol(Clone)/toggle", "ok");
				until("click uiCanvas/protocol(Clone)/btn", "ok");
				until("click " + Signin + "/btnStart", "ok");
				until("click " + Signin + "/login/btn0", "ok");
				until("type " + Signin + "/reg/aTxt quitter", "ok");
				until("type " + Signin + "/reg/pTxt secret1", "ok");
				until("type " + Signin + "/reg/p1Txt secret1", "ok");
				until("click " + Signin + "/reg/btn0", "ok");
				until("show " + Signin + "/statusTxt", "statusTxt \"quitter\"");
				until("click " + Signin + "/btnStart", "ok");
				until("type uiCanvas/RoleCreate(Clone)/nameTxt Bea", "ok");
				until("click uiCanvas/RoleCreate(Clone)/btn", "ok");
				until("show uiCanvas/mainui/top", "top");
				// Counting before quit makes the last assert independent of ExitGame messages sent
				// by other tests.
				int exits = Server.StandIn.Received.OfType<messages.up.ExitGame>().Count();
				player.StandardInput.WriteLine("quit");
				// The process is given 5 seconds to exit after quit.
				Assert.True(player.WaitForExit(5000), "the program still runs after quit");
				Assert.Equal(0, player.ExitCode);
				Assert.Equal(exits + 1, Server.StandIn.Received.OfType<messages.up.ExitGame>().Count());
			}
			finally
			{
				// The process is killed only when quit did not end it, for instance after a failed
				// assert.
				if (!player.HasExited)
				{
					player.Kill();
				}
			}
		}
	}
}
