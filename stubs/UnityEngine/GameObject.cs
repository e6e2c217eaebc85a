// Stand-in for the Unity engine's GameObject: components, active flags, scene.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform m_Transform;
		bool m_Active = true;
		// A prefab or bundle template: in no scene, never active, sent no messages.
		internal readonly bool asset;
		// Made because the code asked for it where a scene or prefab would have held it.
		internal bool madeOnDemand;
		internal bool hadChild;
		internal int sceneHandle;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, false)
		{
		}

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			sceneHandle = asset ? 0 : Engine.activeSceneHandle;
			m_Transform = new RectTransform();
			Attach(m_Transform);
			if (!asset) Engine.objects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Transform transform
		{
			get { return m_Transform; }
		}

		public bool activeSelf
		{
			get { return m_Active; }
		}

		public bool activeInHierarchy
		{
			get { return !destroyed && !asset && activeInTree; }
		}

		internal bool activeInTree
		{
			get
			{
				Transform p = m_Transform.parent;
				return m_Active && ((object)p == null || p.gameObject.activeInTree);
			}
		}

		public Scene scene
		{
			get { return new Scene(m_Transform.root.gameObject.sceneHandle); }
		}

		public void SetActive(bool value)
		{
			if (m_Active == value) return;
			bool was = activeInHierarchy;
			m_Active = value;
			Engine.ActiveChanged(this, was);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			// The transform already is the RectTransform that adding one would have made of it.
			if (typeof(Transform).IsAssignableFrom(type)) return m_Transform;
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (activeInHierarchy) Engine.Wake(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.m_GameObject = this;
			components.Add(c);
		}

		/// <summary>
		/// A concrete component type the object lacks is added, as the prefab would have carried it.
		/// </summary>
		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T) return (T)(object)c;
			}
			Type t = typeof(T);
			if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Component) && t != typeof(MonoBehaviour))
			{
				return (T)(object)AddComponent(t);
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return m_Transform.GetComponentsInChildren<T>();
		}

		/// <summary>
		/// The root object of that name, made when there is none (with the shape the project ships
		/// for it in the scene); "root/child/..." goes on with Transform.Find.
		/// </summary>
		public static GameObject Find(string name)
		{
			string rootName = name;
			string rest = null;
			int slash = name.IndexOf('/');
			if (slash >= 0)
			{
				rootName = name.Substring(0, slash);
				rest = name.Substring(slash + 1);
			}
			GameObject root = null;
			foreach (GameObject go in Engine.objects)
			{
				if (!go.destroyed && (object)go.transform.parent == null && go.name == rootName)
				{
					root = go;
					break;
				}
			}
			if (root == null)
			{
				root = new GameObject(rootName);
				root.madeOnDemand = true;
				Shapes.Apply(root, "Scenes/" + root.scene.name, rootName);
			}
			return rest == null ? root : root.transform.Find(rest).gameObject;
		}
	}
}
