// Stand-in for the Unity engine's Application, Debug, Time, Screen and SystemInfo.
using System;
using System.IO;

namespace UnityEngine
{
	public enum LogType
	{
		Error = 0,
		Log = 3,
		Exception = 4
	}

	public enum RuntimePlatform
	{
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11
	}

	public enum DeviceType
	{
		Desktop = 3
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceivedThreaded;

		// Set by the host (EngineHost.persistentDataPath).
		internal static string dataFolder = Path.Combine(Path.GetTempPath(), "persistentDataPath");

		public static RuntimePlatform platform
		{
			// Always WindowsPlayer in this stub, whatever the host, unlike Unity, which reports
			// the platform actually running.
			get { return RuntimePlatform.WindowsPlayer; }
		}

		public static string identifier
		{
			get { return "com.game.client"; }
		}

		public static string persistentDataPath
		{
			get
			{
				Directory.CreateDirectory(dataFolder);
				return dataFolder;
			}
		}

		public static void OpenURL(string url)
		{
			// This stub only logs the URL, while Unity opens it.
			Debug.Log("OpenURL " + url);
		}

		/// <summary>
		/// OnApplicationQuit goes to the live components; the host reads EngineHost.quitRequested and stops.
		/// </summary>
		public static void Quit()
		{
			Engine.Quit();
		}

		internal static void Report(string condition, string stackTrace, LogType type)
		{
			LogCallback callback = logMessageReceivedThreaded;
			if (callback == null) return;
			try
			{
				callback(condition, stackTrace, type);
			}
			catch (Exception e)
			{
				Console.Out.WriteLine("ERROR " + e);
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Write(message, LogType.Log, "");
		}

		public static void LogError(object message)
		{
			Write(message, LogType.Error, Environment.StackTrace);
		}

		public static void LogException(Exception exception)
		{
			Write(exception.GetType().Name + ": " + exception.Message, LogType.Exception, exception.StackTrace ?? "");
		}

		static void Write(object message, LogType type, string stackTrace)
		{
			string condition = message == null ? "Null" : message.ToString();
			if (type == LogType.Log) Console.Out.WriteLine(condition);
			else if (type == LogType.Error) Console.Out.WriteLine("ERROR " + condition);
			else Console.Out.WriteLine("ERROR " + condition + Environment.NewLine + stackTrace);
			Application.Report(condition, stackTrace, type);
		}
	}

	public static class Time
	{
		const float frameTime = 1f / 30;
		static float s_DeltaTime = frameTime;
		static float s_Time;
		static float s_TimeScale = 1;

		/// <summary>
		/// A fixed 1/30 s a frame, scaled by timeScale.
		/// </summary>
		public static float deltaTime
		{
			get { return s_DeltaTime; }
		}

		public static float time
		{
			get { return s_Time; }
		}

		public static float timeScale
		{
			get { return s_TimeScale; }
			set { s_TimeScale = value; }
		}

		internal static void BeginFrame()
		{
			s_DeltaTime = frameTime * s_TimeScale;
			s_Time += s_DeltaTime;
		}

		internal static void Reset()
		{
			s_DeltaTime = frameTime;
			s_Time = 0;
			s_TimeScale = 1;
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;

		public static int width
		{
			// Width and height are fixed at 1920 by 1080 in this stub, while Unity reports the
			// real screen or window size.
			get { return 1920; }
		}

		public static int height
		{
			get { return 1080; }
		}
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		public static string deviceModel
		{
			get { return "PC"; }
		}

		public static string deviceName
		{
			get { return Environment.MachineName; }
		}

		public static DeviceType deviceType
		{
			get { return DeviceType.Desktop; }
		}

		public static string operatingSystem
		{
			get { return Environment.OSVersion.ToString(); }
		}

		/// <summary>
		/// In megabytes.
		/// </summary>
		public static int systemMemorySize
		{
			get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
		}
	}
}
