// Stand-in for the Unity engine's player: what the host program does in its place (scenes, frames, keys).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>
		/// SceneManager.LoadScene(sceneName) makes a root object of that name with this component.
		/// </summary>
		public static void RegisterScene(string sceneName, Type rootComponent)
		{
			Engine.sceneRoots[sceneName] = rootComponent;
		}

		/// <summary>
		/// One frame: a requested scene load, pending Starts, Update, coroutines, Invokes,
		/// end-of-frame coroutines, deferred destroys. Time advances by Time.deltaTime.
		/// </summary>
		public static void Step()
		{
			Engine.Step();
		}

		/// <summary>
		/// Input.GetKeyDown(key) is true during the next frame only.
		/// </summary>
		public static void PressKey(KeyCode key)
		{
			Input.Press(key);
		}

		public static string persistentDataPath
		{
			get { return Application.persistentDataPath; }
			set { Application.dataFolder = value; }
		}

		/// <summary>
		/// Set by Application.Quit().
		/// </summary>
		public static bool quitRequested
		{
			get { return Engine.quitRequested; }
		}

		/// <summary>
		/// Root objects now alive, in creation order.
		/// </summary>
		public static IEnumerable<GameObject> Roots()
		{
			return Engine.Roots(0, true);
		}

		/// <summary>
		/// Calls the message (e.g. "OnMouseDown") on each component of an active object;
		/// false when none has it.
		/// </summary>
		public static bool SendMessage(GameObject go, string message)
		{
			return Engine.SendMessage(go, message);
		}

		/// <summary>
		/// Destroys everything and clears scene registrations, the quit flag, time and input,
		/// so a host can start over in one process.
		/// </summary>
		public static void Reset()
		{
			Engine.Reset();
		}
	}
}
