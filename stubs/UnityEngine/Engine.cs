// Stand-in for the Unity engine's player loop: messages, life cycle, coroutines, Invoke, Destroy, Instantiate, scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal const int DontDestroySceneHandle = -1;
		const int FirstSceneHandle = 1;
		const string FirstSceneName = "Main";

		// Live objects (not templates), in creation order.
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, Type> sceneRoots = new Dictionary<string, Type>();
		internal static readonly Dictionary<int, string> sceneNames = new Dictionary<int, string>();
		internal static int activeSceneHandle = FirstSceneHandle;
		static int nextSceneHandle = FirstSceneHandle + 1;
		static string pendingScene;
		static AsyncOperation pendingSceneOperation;

		internal static int frame;
		internal static bool quitRequested;
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float time;
		}

		static Engine()
		{
			NameScenes();
		}

		static void NameScenes()
		{
			sceneNames.Clear();
			sceneNames[DontDestroySceneHandle] = "DontDestroyOnLoad";
			sceneNames[FirstSceneHandle] = FirstSceneName;
		}

		#region messages
		/// <summary>
		/// The message the runtime type (or the nearest base) declares, private ones too.
		/// </summary>
		internal static MethodInfo FindMethod(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!methods.TryGetValue(type, out byName))
			{
				byName = new Dictionary<string, MethodInfo>();
				methods[type] = byName;
			}
			MethodInfo found;
			if (byName.TryGetValue(name, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					int count = m.GetParameters().Length;
					if (count == 0)
					{
						found = m;
						break;
					}
					if (count == 1 && found == null) found = m;
				}
			}
			byName[name] = found;
			return found;
		}

		/// <summary>
		/// Calls the message if the component has it; what it throws is logged and the caller goes on.
		/// </summary>
		internal static bool Send(Component c, string message)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb == null) return false;
			MethodInfo m = FindMethod(mb.GetType(), message);
			if (m == null) return false;
			if (m.GetParameters().Length != 0) return false;
			Call(mb, m, null);
			return true;
		}

		static object Call(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
			}
			catch (ArgumentException e)
			{
				Debug.LogException(e);
			}
			return null;
		}

		internal static bool SendMessage(GameObject go, string message)
		{
			if (go == null || !go.activeInHierarchy) return false;
			bool any = false;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb != null && mb.enabledCalled && !mb.destroyed) any |= Send(mb, message);
			}
			return any;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if ((object)mb != null) list.Add(mb);
				}
			}
			return list;
		}

		static bool Running(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.enabledCalled && mb.gameObject.activeInHierarchy;
		}
		#endregion

		#region life cycle
		/// <summary>
		/// Awake once, then OnEnable, for a component on an active object.
		/// </summary>
		internal static void Wake(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb == null || mb.destroyed) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Send(mb, "Awake");
			}
			if (!mb.enabledCalled && !mb.destroyed && mb.gameObject.activeInHierarchy)
			{
				mb.enabledCalled = true;
				Send(mb, "OnEnable");
			}
		}

		static void Sleep(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb == null || !mb.enabledCalled) return;
			mb.enabledCalled = false;
			StopCoroutines(mb);
			Send(mb, "OnDisable");
		}

		internal static void ActiveChanged(GameObject go, bool was)
		{
			bool now = go.activeInHierarchy;
			if (was != now) Propagate(go, now);
		}

		static void Propagate(GameObject go, bool now)
		{
			if (go.activeInHierarchy != now) return;
			foreach (Component c in go.components.ToArray())
			{
				if (go.activeInHierarchy != now) return;
				if (now) Wake(c);
				else Sleep(c);
			}
			foreach (Transform t in go.transform.children.ToArray())
			{
				Propagate(t.gameObject, now);
			}
		}

		internal static void DestroyLater(Object obj)
		{
			if (!doomed.Contains(obj)) doomed.Add(obj);
		}

		static void DestroyDoomed()
		{
			while (doomed.Count > 0)
			{
				Object[] now = doomed.ToArray();
				doomed.Clear();
				foreach (Object obj in now) DestroyNow(obj);
			}
		}

		static void Subtree(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform t in go.transform.children) Subtree(t.gameObject, list);
		}

		/// <summary>
		/// OnDisable, then OnDestroy for what had woken; the objects are fake null afterwards.
		/// </summary>
		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if ((object)go != null)
			{
				List<GameObject> tree = new List<GameObject>();
				Subtree(go, tree);
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.components.ToArray()) Sleep(c);
				}
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.components.ToArray())
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if ((object)mb != null && mb.awoken && !mb.destroyed) Send(mb, "OnDestroy");
					}
				}
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.components) c.destroyed = true;
					g.destroyed = true;
					objects.Remove(g);
				}
				go.transform.Detach();
				return;
			}
			Component comp = obj as Component;
			if ((object)comp != null)
			{
				if (comp is Transform)
				{
					Debug.LogError("Can't destroy Transform component of '" + comp.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
					return;
				}
				Sleep(comp);
				MonoBehaviour mb = comp as MonoBehaviour;
				if ((object)mb != null && mb.awoken) Send(mb, "OnDestroy");
				comp.destroyed = true;
				comp.gameObject.components.Remove(comp);
				return;
			}
			obj.destroyed = true;
		}
		#endregion

		#region Instantiate
		internal static Object Clone(Object original, Transform parent, bool worldPositionStays)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			Component comp = original as Component;
			GameObject go = (object)comp != null ? comp.gameObject : original as GameObject;
			if ((object)go == null)
			{
				Object copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Copy(go, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
			}
			clone.name = go.name + "(Clone)";
			Transform t = clone.transform;
			if ((object)parent == null || worldPositionStays)
			{
				t.localPosition = go.transform.position;
				t.localRotation = go.transform.rotation;
			}
			if ((object)parent != null) t.SetParent(parent, worldPositionStays);
			if (clone.activeInHierarchy) Propagate(clone, true);
			return (object)comp != null ? map[comp] : clone;
		}

		static GameObject Copy(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name);
			go.madeOnDemand = src.madeOnDemand;
			go.hadChild = src.hadChild;
			go.SetActive(src.activeSelf);
			map[src] = go;
			map[src.transform] = go.transform;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children)
			{
				Copy(child.gameObject, map).transform.SetParent(go.transform, false);
			}
			return go;
		}

		/// <summary>
		/// What the engine serializes: public and [SerializeField] fields of serializable types;
		/// references into the copied hierarchy point at the copies.
		/// </summary>
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !Serialized(f.FieldType)) continue;
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static bool Serialized(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && Serialized(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serialized(t.GetGenericArguments()[0]);
			if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if ((object)o != null)
			{
				Object copy;
				return map.TryGetValue(o, out copy) ? copy : value;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}
		#endregion

		#region coroutines and Invoke
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(owner, routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more)
			{
				c.done = true;
				coroutines.Remove(c);
				return;
			}
			object wait = c.routine.Current;
			IEnumerator nested = wait as IEnumerator;
			if (nested != null) wait = StartCoroutine(c.owner, nested);
			c.wait = wait;
			c.yieldFrame = frame;
		}

		static bool Ready(Coroutine c, bool endOfFrame)
		{
			if (c.wait is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame || c.yieldFrame >= frame) return false;
			Coroutine inner = c.wait as Coroutine;
			if (inner != null) return inner.done;
			WWW www = c.wait as WWW;
			if (www != null) return www.isDone;
			AsyncOperation operation = c.wait as AsyncOperation;
			if (operation != null) return operation.done;
			return true;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (c.owner == null || !c.owner.gameObject.activeInHierarchy)
				{
					c.done = true;
					coroutines.Remove(c);
					continue;
				}
				if (Ready(c, endOfFrame)) Advance(c);
			}
		}

		static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (ReferenceEquals(c.owner, mb))
				{
					c.done = true;
					coroutines.Remove(c);
				}
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time)
		{
			invokes.Add(new Invocation { owner = owner, method = method, time = Time.time + time });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.owner == null)
				{
					invokes.Remove(i);
					continue;
				}
				if (i.time > Time.time) continue;
				invokes.Remove(i);
				MethodInfo m = FindMethod(i.owner.GetType(), i.method);
				if (m == null || m.GetParameters().Length != 0)
				{
					Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
					continue;
				}
				Call(i.owner, m, null);
			}
		}
		#endregion

		#region scenes
		internal static AsyncOperation LoadScene(string name)
		{
			if (name == null || !sceneRoots.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
				return null;
			}
			pendingScene = name;
			pendingSceneOperation = new AsyncOperation();
			return pendingSceneOperation;
		}

		/// <summary>
		/// At the start of the frame after the request, as in the engine: the roots not kept by
		/// DontDestroyOnLoad go, then the scene's root object comes with its registered component.
		/// </summary>
		static void LoadPendingScene()
		{
			string name = pendingScene;
			AsyncOperation operation = pendingSceneOperation;
			pendingScene = null;
			pendingSceneOperation = null;
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && (object)go.transform.parent == null && go.sceneHandle != DontDestroySceneHandle) DestroyNow(go);
			}
			activeSceneHandle = nextSceneHandle++;
			sceneNames[activeSceneHandle] = name;
			GameObject root = new GameObject(name);
			root.madeOnDemand = true;
			Type component = sceneRoots[name];
			// A scene registered with a null type gets an empty root, while Unity builds a scene
			// from its saved objects.
			if (component != null) root.AddComponent(component);
			operation.done = true;
		}

		internal static IEnumerable<GameObject> Roots(int sceneHandle, bool anyScene)
		{
			List<GameObject> roots = new List<GameObject>();
			foreach (GameObject go in objects)
			{
				if (!go.destroyed && (object)go.transform.parent == null && (anyScene || go.sceneHandle == sceneHandle)) roots.Add(go);
			}
			return roots;
		}
		#endregion

		#region frame
		internal static void Step()
		{
			frame++;
			Time.BeginFrame();
			Input.BeginFrame();
			if (pendingScene != null) LoadPendingScene();
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (!mb.started && Running(mb))
				{
					mb.started = true;
					Send(mb, "Start");
				}
			}
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (!Running(mb)) continue;
				if (!mb.started)
				{
					mb.started = true;
					Send(mb, "Start");
					if (!Running(mb)) continue;
				}
				Send(mb, "Update");
			}
			RunCoroutines(false);
			RunInvokes();
			RunCoroutines(true);
			DestroyDoomed();
			Input.EndFrame();
		}

		internal static void Quit()
		{
			quitRequested = true;
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (Running(mb)) Send(mb, "OnApplicationQuit");
			}
		}

		internal static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && (object)go.transform.parent == null) DestroyNow(go);
			}
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			doomed.Clear();
			sceneRoots.Clear();
			NameScenes();
			activeSceneHandle = FirstSceneHandle;
			nextSceneHandle = FirstSceneHandle + 1;
			pendingScene = null;
			pendingSceneOperation = null;
			frame = 0;
			quitRequested = false;
			Time.Reset();
			Input.Reset();
			Resources.Reset();
		}
		#endregion
	}
}
