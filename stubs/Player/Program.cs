// Stand-in for the engine's player: runs the frame loop and reads one command a line from standard input.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using UnityEngine;

namespace Player
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			string dataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
			Host.Boot(string.IsNullOrEmpty(dataPath) ? Path.Combine(Path.GetTempPath(), "game-data") : dataPath);
			BlockingCollection<string> lines = new BlockingCollection<string>();
			new Thread(() =>
			{
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					lines.Add(line);
				}
				lines.Add("quit");
			}) { IsBackground = true }.Start();
			int wait = 0;
			while (!EngineHost.quitRequested)
			{
				EngineHost.Step();
				Thread.Sleep(33);
				string line;
				if (wait > 0)
				{
					wait--;
				}
				else if (lines.TryTake(out line))
				{
					if (line.Trim() == "quit")
					{
						break;
					}
					Console.WriteLine(Host.Run(line, out wait));
				}
			}
			// As the engine's player quits: the components get OnApplicationQuit, then the process ends,
			// whatever threads the game still runs.
			if (!EngineHost.quitRequested)
			{
				Application.Quit();
			}
			Environment.Exit(0);
		}
	}
}
