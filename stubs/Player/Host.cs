// Stand-in for the engine's player: makes the boot object, registers the scene roots and runs the commands a user types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	public static class Host
	{
		public static void Boot(string dataPath)
		{
			Directory.CreateDirectory(dataPath);
			EngineHost.persistentDataPath = dataPath;
			EngineHost.RegisterScene("City", typeof(city.City));
			EngineHost.RegisterScene("Map", typeof(map.Map));
			EngineHost.RegisterScene("Road", typeof(road.Road));
			// The boot scene holds the debug console hidden; the tenth Escape shows it.
			GameObject.Find("core/Console").SetActive(false);
			// Its uiCanvas draws through core/uiCamera over the whole screen, 1920 by 1080 canvas units.
			Camera camera = GameObject.Find("core/uiCamera").GetComponent<Camera>();
			GameObject uiCanvas = GameObject.Find("uiCanvas");
			uiCanvas.GetComponent<Canvas>().worldCamera = camera;
			RectTransform canvas = (RectTransform)uiCanvas.transform;
			canvas.sizeDelta = new Vector2(Screen.width, Screen.height);
			canvas.localScale = Vector3.one * (camera.orthographicSize * 2 / Screen.height);
			new GameObject("Main").AddComponent<scene.main.Main>();
		}

		/// <summary>
		/// The active object at a hierarchy path such as uiCanvas/mainui/top/mapBtn, or null. A step NAME#N
		/// is the Nth child of that name, counted from 1 (mall(Clone)/tab/0(Clone)#2).
		/// </summary>
		public static GameObject Find(string path)
		{
			string[] names = path.Split('/');
			Transform found = null;
			foreach (GameObject root in EngineHost.Roots())
			{
				if (root != null && root.activeSelf && root.name == names[0])
				{
					found = root.transform;
				}
			}
			for (int i = 1; i < names.Length && found != null; i++)
			{
				found = Child(found, names[i]);
			}
			return found == null ? null : found.gameObject;
		}

		private static Transform Child(Transform parent, string name)
		{
			int nth = 1;
			int mark = name.LastIndexOf('#');
			int n;
			if (mark > 0 && int.TryParse(name.Substring(mark + 1), out n) && n > 0)
			{
				nth = n;
				name = name.Substring(0, mark);
			}
			foreach (Transform t in Children(parent))
			{
				if (t.name == name && --nth == 0)
				{
					return t;
				}
			}
			return null;
		}

		private static List<Transform> Children(Transform parent)
		{
			List<Transform> children = new List<Transform>();
			foreach (Transform t in parent.GetComponentsInChildren<Transform>())
			{
				if (t.parent == parent)
				{
					children.Add(t);
				}
			}
			return children;
		}

		private static T Own<T>(GameObject go) where T : Component
		{
			foreach (T c in go.GetComponentsInChildren<T>())
			{
				if (c.gameObject == go)
				{
					return c;
				}
			}
			return null;
		}

		/// <summary>What a tap on the object does: its Button, Toggle, pointer handlers and mouse messages.</summary>
		public static bool Click(GameObject go)
		{
			// With the event system off (while a request is waiting), taps reach nothing.
			if (go == null || EventSystem.current == null)
			{
				return false;
			}
			PointerEventData data = new PointerEventData(EventSystem.current);
			data.position = Input.mousePosition;
			// The press lets go of what was selected; a Selectable pressed selects itself.
			EventSystem.current.SetSelectedGameObject(null);
			foreach (MonoBehaviour c in go.GetComponentsInChildren<MonoBehaviour>())
			{
				if (c.gameObject != go)
				{
					continue;
				}
				if (c is IPointerDownHandler)
				{
					Safe(() => ((IPointerDownHandler)c).OnPointerDown(data));
				}
				if (c is IPointerClickHandler)
				{
					Safe(() => ((IPointerClickHandler)c).OnPointerClick(data));
				}
			}
			EngineHost.SendMessage(go, "OnMouseDown");
			EngineHost.SendMessage(go, "OnMouseUp");
			Toggle toggle = Own<Toggle>(go);
			if (toggle != null && toggle.interactable)
			{
				Safe(() => toggle.isOn = !toggle.isOn);
			}
			Button button = Own<Button>(go);
			if (button != null && button.interactable)
			{
				Safe(button.onClick.Invoke);
			}
			return true;
		}

		/// <summary>A tap at a point of the screen, "X Y" in pixels from the bottom left: the pointer is there for that tap.</summary>
		public static bool Click(GameObject go, string at)
		{
			if (at == null)
			{
				return Click(go);
			}
			string[] xy = at.Split(' ');
			Vector3 before = Input.mousePosition;
			Input.mousePosition = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
			try
			{
				return Click(go);
			}
			finally
			{
				Input.mousePosition = before;
			}
		}

		/// <summary>As in the engine, an exception from a handler is logged and the program goes on.</summary>
		private static void Safe(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
		}

		public static bool Type(GameObject go, string text)
		{
			InputField input = go == null ? null : Own<InputField>(go);
			if (input == null)
			{
				return false;
			}
			input.text = text;
			Safe(() => input.onEndEdit.Invoke(text));
			return true;
		}

		/// <summary>The active hierarchy under the object, one line each, with each Text's text.</summary>
		public static string Show(GameObject go)
		{
			StringBuilder sb = new StringBuilder();
			if (go == null)
			{
				foreach (GameObject root in EngineHost.Roots())
				{
					if (root != null && root.activeSelf)
					{
						Show(root.transform, 0, sb);
					}
				}
			}
			else
			{
				Show(go.transform, 0, sb);
			}
			return sb.ToString();
		}

		private static void Show(Transform t, int depth, StringBuilder sb)
		{
			sb.Append(' ', depth * 2).Append(t.name);
			Text text = Own<Text>(t.gameObject);
			TMPro.TMP_Text tmp = Own<TMPro.TMP_Text>(t.gameObject);
			string shown = text != null ? text.text : tmp != null ? tmp.text : null;
			if (!string.IsNullOrEmpty(shown))
			{
				sb.Append(" \"").Append(shown.Replace("\n", "\\n")).Append('"');
			}
			sb.Append('\n');
			foreach (Transform c in Children(t))
			{
				Show(c, depth + 1, sb);
			}
		}

		/// <summary>Runs one command line; frames to wait come back in waitFrames.</summary>
		public static string Run(string line, out int waitFrames)
		{
			waitFrames = 0;
			string[] parts = line.Trim().Split(new char[] { ' ' }, 3);
			switch (parts[0])
			{
			case "click":
				// The press shows through the next frame; the one after lets it go before another tap.
				waitFrames = 1;
				return Click(Find(parts[1]), parts.Length > 2 ? parts[2] : null) ? "ok" : "not found: " + parts[1];
			case "type":
				return Type(Find(parts[1]), parts.Length > 2 ? parts[2] : "") ? "ok" : "no input field: " + parts[1];
			case "key":
				EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), parts[1]));
				return "ok";
			case "wait":
				waitFrames = int.Parse(parts[1]);
				return "ok";
			case "show":
				return Show(parts.Length > 1 ? Find(parts[1]) : null);
			case "":
				return "";
			default:
				return "unknown command: " + parts[0];
			}
		}
	}
}
