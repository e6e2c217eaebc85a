/*
 * Repeating timer driven by the UPDATE events of a MonoFrameObject. It accumulates elapsed
 * milliseconds from its own Stopwatch, or one unit per update when useFrame is set so that delay
 * counts updates, and it calls OnTimer once more than delay has built up.
 */
using System;
using System.Diagnostics;
using framework.gui;
using framework.gui.events;

namespace framework.utils
{
    public class XTimer
	{

		private static readonly Stopwatch st;

		readonly Stopwatch watch;
		public int delay;
		
		private long lastFrameTime;
		private long currTime;
	
		public Action OnTimer;
		public MonoFrameObject mono;
		public bool isRunning;
		private bool useFrame;

		static XTimer()
		{
			st = new Stopwatch();
			st.Start();
		}

		public XTimer(MonoFrameObject mono, int delay = 1000,Action OnTimer=null,bool useFrame=false)
		{
			watch = new Stopwatch();
			this.delay = delay;
			this.mono = mono;
			this.OnTimer = OnTimer;
			this.useFrame = useFrame;
		}

		/// <summary>
		/// Milliseconds since the XTimer type was first used, read from a shared stopwatch started
		/// in the static constructor.
		/// </summary>
		public static long GetTimer()
		{
			return st.ElapsedMilliseconds;
		}
	
		public int runningTime
		{
			get {
				return (int)watch.ElapsedMilliseconds;
			}
		}


		public void Start()
		{
			currTime = 0;
			lastFrameTime = 0;
			if (!useFrame)
			{
				if (watch.IsRunning)
				{
					Stop();
				}
				watch.Start();
			}
			mono.AddListener(MonoEvent.UPDATE, Update);
			isRunning = true;
		}

		public void Stop()
		{
			isRunning = false;
			if(!useFrame)
				watch.Reset();
			mono.RemoveListener(MonoEvent.UPDATE,Update);
		}

		private void Update()
		{
			if (!useFrame)
			{
				currTime += watch.ElapsedMilliseconds - lastFrameTime;
				
			}
			else
			{
				currTime += 1;
			}
			bool invoke = false;
			// Whole periods are subtracted, but OnTimer fires at most once per update. With delay
			// 1000 and 2500 accumulated, currTime drops to 500 and OnTimer runs once. Because the
			// comparison is strict, exactly 1000 waits for the next update.
			while (currTime > delay)
			{
				currTime -= delay;
				invoke = true;
			}

			if (invoke)
			{
				OnTimer();
			}
			lastFrameTime = watch.ElapsedMilliseconds;
		}

	}
}
