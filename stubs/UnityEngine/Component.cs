// Stand-in for the Unity engine's Component and MonoBehaviour.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject
		{
			get { return m_GameObject; }
		}

		public Transform transform
		{
			get { return m_GameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}

		/// <summary>
		/// Components that exist, on active objects; on an active object made on demand that holds
		/// none, its first child carries it, as the prefab would have (a Toggle's label).
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(m_GameObject, found, true);
			if (found.Count > 0) return found[0];
			if (m_GameObject.madeOnDemand && m_GameObject.activeInTree) return transform.GetChild(0).GetComponent<T>();
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(m_GameObject, found, false);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found, bool first)
		{
			if (!go.activeInTree) return;
			foreach (Component c in go.components)
			{
				if (c is T)
				{
					found.Add((T)(object)c);
					if (first) return;
				}
			}
			foreach (Transform child in go.transform.children)
			{
				Collect(child.gameObject, found, first);
				if (first && found.Count > 0) return;
			}
		}
	}

	/// <summary>
	/// This stub derives straight from Component and has no enabled property, while Unity's
	/// MonoBehaviour inherits enabled from Behaviour, so a single script can be switched off.
	/// </summary>
	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool enabledCalled;
		internal bool started;

		public bool useGUILayout = true;

		public void Invoke(string methodName, float time)
		{
			Engine.AddInvoke(this, methodName, time);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
			return StartCoroutine((IEnumerator)m.Invoke(this, args));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
