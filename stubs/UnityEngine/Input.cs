// Stand-in for the Unity engine's Input: plain state the host sets.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		static readonly List<KeyCode> pressed = new List<KeyCode>();
		static readonly List<KeyCode> down = new List<KeyCode>();
		static bool s_AnyKey;

		public static Vector3 mousePosition;

		/// <summary>
		/// GetTouch(i) reads touches[i]; touchCount is their number.
		/// </summary>
		public static Touch[] touches = new Touch[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		/// <summary>
		/// Set by the host while something is held; also true in a frame a key went down.
		/// </summary>
		public static bool anyKey
		{
			get { return s_AnyKey || down.Count > 0; }
			set { s_AnyKey = value; }
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		internal static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		internal static void BeginFrame()
		{
			down.AddRange(pressed);
			pressed.Clear();
		}

		internal static void EndFrame()
		{
			down.Clear();
		}

		internal static void Reset()
		{
			pressed.Clear();
			down.Clear();
			s_AnyKey = false;
			mousePosition = Vector3.zero;
			touches = new Touch[0];
		}
	}
}
