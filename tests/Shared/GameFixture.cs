using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace Game.Tests
{
	/// <summary>One program start for the whole run: the server stand-in on loopback, then the Player's boot.</summary>
	public sealed class GameFixture : IDisposable
	{
		public readonly string root;
		public readonly string dataPath;

		public GameFixture()
		{
			root = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "Game.sln")))
			{
				root = Path.GetDirectoryName(root);
			}
			int port = Server.StandIn.Start(0, Path.Combine(root, "data"));
			Environment.SetEnvironmentVariable("HTTP_PROXY", "http://127.0.0.1:" + port);
			Environment.SetEnvironmentVariable("NO_PROXY", null);
			dataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			Player.Host.Boot(dataPath);
		}

		/// <summary>Runs frames until the condition holds; fails after the time given.</summary>
		public void Until(Func<bool> condition, string what, int seconds = 30)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "timed out waiting for " + what + "\n" + Player.Host.Show(null));
				EngineHost.Step();
				Thread.Sleep(2);
			}
		}

		public void Frames(int n)
		{
			for (int i = 0; i < n; i++)
			{
				EngineHost.Step();
			}
		}

		public GameObject Find(string path)
		{
			return Player.Host.Find(path);
		}

		/// <summary>Taps the object at the path once it is there and taps reach it.</summary>
		public void Click(string path)
		{
			Until(() => Player.Host.Click(Find(path)), "a tap on " + path);
			Frames(2);
		}

		/// <summary>Taps the child at that index of the group at the path, once it is there.</summary>
		public void Tap(string parent, int child)
		{
			Until(() => Find(parent) != null && Player.Host.Click(Find(parent).transform.GetChild(child).gameObject), "a tap on " + parent + "/" + child);
			Frames(2);
		}

		public void Type(string path, string text)
		{
			Until(() => Player.Host.Type(Find(path), text), "the input " + path);
			Frames(1);
		}

		/// <summary>The text shown at the path, once it is there.</summary>
		public string Text(string path)
		{
			Until(() => Find(path) != null, path);
			return Find(path).GetComponent<UnityEngine.UI.Text>().text;
		}

		public string Run(string command)
		{
			int wait;
			string result = Player.Host.Run(command, out wait);
			Frames(Math.Max(wait, 1));
			return result;
		}

		/// <summary>Waits for the text at the path, as a reply fills it in.</summary>
		public void Shows(string path, string text)
		{
			Until(() => Find(path) != null && Text(path) == text, path + " to show " + text);
		}

		/// <summary>How many requests of that class the server has received.</summary>
		public static int Sent<T>()
		{
			return Server.StandIn.Received.OfType<T>().Count();
		}

		/// <summary>How many of that item the warehouse holds.</summary>
		public static int Count(int itemsn)
		{
			return managers.Proxies.item.itemList.Where(i => i.itemsn == itemsn).Sum(i => i.count);
		}

		/// <summary>The team id of a role: the number its roleid ends with.</summary>
		public static int Team(string roleid)
		{
			return int.Parse(roleid.Substring(roleid.LastIndexOf('_') + 1));
		}

		/// <summary>How many children of the group at the path are shown: a list's rows.</summary>
		public int Rows(string path)
		{
			Transform group = Find(path).transform;
			int shown = 0;
			for (int i = 0; i < group.childCount; i++)
			{
				shown += group.GetChild(i).gameObject.activeSelf ? 1 : 0;
			}
			return shown;
		}

		/// <summary>The newest message of that class the server sent (a reply or a push).</summary>
		public T FromServer<T>()
		{
			return Server.StandIn.Sent.OfType<T>().LastOrDefault();
		}

		/// <summary>An up frame as BinaryCodec packs it: length, roleid, cmd, cid, pid, body.</summary>
		public static byte[] Frame(string roleid, ProtoBuf.IExtensible msg)
		{
			MemoryStream m = new MemoryStream();
			int cmd = Array.IndexOf(messages.CMD.ALL, msg.GetType().Name);
			m.Write(new byte[2]);
			m.Write(Encoding.ASCII.GetBytes(roleid));
			m.Write(new byte[] { (byte)(cmd >> 8), (byte)cmd, 0, 1, 0, 0 });
			ProtoBuf.Serializer.NonGeneric.Serialize(m, msg);
			byte[] frame = m.ToArray();
			frame[0] = (byte)((frame.Length - 2) >> 8);
			frame[1] = (byte)(frame.Length - 2);
			return frame;
		}

		/// <summary>Another role's client on its own socket: one request, and its answer.</summary>
		public void SendAs(string roleid, ProtoBuf.IExtensible msg)
		{
			using (ClientWebSocket ws = new ClientWebSocket())
			{
				ws.Options.Proxy = null;
				ws.ConnectAsync(new Uri("ws://127.0.0.1:" + Server.StandIn.port + "/server_ws/up"), CancellationToken.None).GetAwaiter().GetResult();
				ws.SendAsync(Frame(roleid, msg), WebSocketMessageType.Binary, true, CancellationToken.None).GetAwaiter().GetResult();
				ws.ReceiveAsync(new byte[65536], CancellationToken.None).GetAwaiter().GetResult();
				ws.CloseAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None).GetAwaiter().GetResult();
			}
		}

		/// <summary>The newest warning the notice line shows.</summary>
		public string Notice()
		{
			Transform canvas = Find("aniCanvas").transform;
			for (int i = canvas.childCount - 1; i >= 0; i--)
			{
				if (canvas.GetChild(i).name == "warning(Clone)")
				{
					return canvas.GetChild(i).GetComponent<UnityEngine.UI.Text>().text;
				}
			}
			return null;
		}

		/// <summary>A new user's way into the game (jobs 1 to 7), for the jobs that start there.</summary>
		public void EnterGame()
		{
			const string signin = "uiCanvas/Signin(Clone)";
			Click("uiCanvas/Alert(Clone)/okBtn");
			Click("uiCanvas/protocol(Clone)/toggle");
			Click("uiCanvas/protocol(Clone)/btn");
			Click(signin + "/btnStart");
			Click(signin + "/login/btn0");
			Type(signin + "/reg/aTxt", "sailor");
			Type(signin + "/reg/pTxt", "secret1");
			Type(signin + "/reg/p1Txt", "secret1");
			Click(signin + "/reg/btn0");
			Until(() => Find(signin + "/statusTxt").GetComponent<UnityEngine.UI.Text>().text == "sailor", "the new account");
			Click(signin + "/btnStart");
			Type("uiCanvas/RoleCreate(Clone)/nameTxt", "Anna");
			Click("uiCanvas/RoleCreate(Clone)/btn");
			Until(() => Find("uiCanvas/mainui") != null && Find("City") != null, "the first scene", 60);
		}

		public void Dispose()
		{
			Server.StandIn.Stop();
		}
	}

	[CollectionDefinition("game")]
	public class GameCollection : ICollectionFixture<GameFixture>
	{
	}

	/// <summary>Runs a class's tests in the order of their names, as the jobs follow one another in one program run.</summary>
	public class ByName : ITestCaseOrderer
	{
		public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
		{
			return testCases.OrderBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal);
		}
	}
}
