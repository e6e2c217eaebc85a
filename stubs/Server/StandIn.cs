// Stand-in for the game's servers: one loopback listener for the account, resource and game servers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Server
{
	public static class StandIn
	{
		/// <summary>
		/// Path under the resource host that URLData.GetResHost builds for the PC build.
		/// </summary>
		public const string RES_PATH = "/seaclient/tel/win/facebook_win/1.0.10/";

		public static int port;
		public static GameData data;
		public static ResFiles res;
		public static Accounts accounts;
		static WebApplication app;

		/// <summary>
		/// Decoded up messages in arrival order (the cmd name where the client has no class for it).
		/// Reading gives a copy.
		/// </summary>
		public static List<object> Received
		{
			get { lock (received) return new List<object>(received); }
		}
		internal static readonly List<object> received = new List<object>();

		/// <summary>
		/// The replies and pushes sent, in sending order. Reading gives a copy.
		/// </summary>
		public static List<object> Sent
		{
			get { lock (sent) return new List<object>(sent); }
		}
		internal static readonly List<object> sent = new List<object>();

		/// <summary>
		/// Port 0 picks a free one. Returns the port listened on (127.0.0.1 only).
		/// </summary>
		public static int Start(int port, string dataDir)
		{
			data = new GameData(dataDir);
			res = new ResFiles(data);
			accounts = new Accounts(data);
			Game.Reset();
			lock (received) received.Clear();
			lock (sent) sent.Clear();

			WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
			builder.Logging.ClearProviders();
			builder.Services.AddSingleton<IHostLifetime, NoLifetime>();
			builder.WebHost.UseUrls("http://127.0.0.1:" + port);
			app = builder.Build();
			app.UseWebSockets();
			app.Run(Handle);
			app.StartAsync().GetAwaiter().GetResult();
			string address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
			StandIn.port = new Uri(address).Port;
			return StandIn.port;
		}

		public static void Stop()
		{
			if (app == null) return;
			app.StopAsync().GetAwaiter().GetResult();
			((IDisposable)app).Dispose();
			app = null;
			res.Delete();
		}

		/// <summary>
		/// Leaves signals (Ctrl+C, SIGTERM) to the process, which may be a test run.
		/// </summary>
		class NoLifetime : IHostLifetime
		{
			public Task WaitForStartAsync(CancellationToken cancellationToken)
			{
				return Task.CompletedTask;
			}

			public Task StopAsync(CancellationToken cancellationToken)
			{
				return Task.CompletedTask;
			}
		}

		/// <summary>
		/// The client reaches the servers' host names through a proxy setting, so requests come in
		/// absolute form; only the path is routed on.
		/// </summary>
		static async Task Handle(HttpContext ctx)
		{
			string path = ctx.Request.Path.Value ?? "";
			if (path == "/server_ws/up")
			{
				if (ctx.WebSockets.IsWebSocketRequest)
				{
					await Game.Serve(await ctx.WebSockets.AcceptWebSocketAsync());
				}
				else
				{
					ctx.Response.StatusCode = 400;
				}
				return;
			}
			if (path.StartsWith(RES_PATH))
			{
				byte[] file = path == RES_PATH + "reslist.bytes" ? Encoding.ASCII.GetBytes(res.list) : res.Get(path.Substring(RES_PATH.Length));
				if (file == null)
				{
					ctx.Response.StatusCode = 404;
					return;
				}
				ctx.Response.ContentType = "application/octet-stream";
				await ctx.Response.Body.WriteAsync(file, 0, file.Length);
				return;
			}
			object reply;
			IQueryCollection q = ctx.Request.Query;
			switch (path)
			{
				case "/list":
					reply = new Dictionary<string, object> {
						{ "status", 0 }, { "version", Accounts.VERSION }, { "text", "" }, { "content", "" },
						{ "datas", new object[] { new Dictionary<string, object> {
							{ "http", "127.0.0.1" }, { "port", StandIn.port }, { "plat", Accounts.PLAT },
							{ "serverid", Accounts.SERVER_ID }, { "servername", Accounts.SERVER_NAME }, { "version", Accounts.VERSION } } } }
					};
					break;
				case "/get_account":
					reply = accounts.GetAccount();
					break;
				case "/login":
					reply = accounts.Login(q["username"]);
					break;
				case "/create":
					reply = accounts.Create(q["username"], q["rolename"], q["campid"], q["sex"]);
					break;
				case "/api/mobile/testerlogin":
				case "/api/mobile/register":
					IFormCollection form = ctx.Request.HasFormContentType ? await ctx.Request.ReadFormAsync() : FormCollection.Empty;
					reply = path.EndsWith("register") ? accounts.Register(form["name"], form["pwd"]) : accounts.TesterLogin(form["name"], form["pwd"]);
					break;
				case "/index.php/Back/insert":
					// A player's report (LogProxy.Report), shown on the server's output.
					IFormCollection report = ctx.Request.HasFormContentType ? await ctx.Request.ReadFormAsync() : FormCollection.Empty;
					Console.WriteLine("report from " + report["role_name"] + " (" + report["role_id"] + ", " + report["plat"] + ") at " + report["create_time"] + ":\n" + report["description"]);
					reply = new Dictionary<string, object> { { "status", 0 } };
					break;
				default:
					ctx.Response.StatusCode = 404;
					return;
			}
			ctx.Response.ContentType = "application/json; charset=utf-8";
			await ctx.Response.WriteAsync(JsonSerializer.Serialize(reply));
		}
	}
}
