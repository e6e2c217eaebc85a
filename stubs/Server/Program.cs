// Stand-in for the game's servers, run on its own: port from SERVER_PORT or args[0], data from DATA_DIR or args[1].
using System;
using System.IO;
using System.Threading;

namespace Server
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SERVER_PORT");
			string dataDir = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("DATA_DIR");
			if (string.IsNullOrEmpty(dataDir))
			{
				dataDir = "data";
			}
			int listening = StandIn.Start(string.IsNullOrEmpty(port) ? 0 : int.Parse(port), dataDir);
			Console.WriteLine("listening on 127.0.0.1:" + listening);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
