// Stand-in for the Unity engine's UnityEngine.Object: names, fake null after Destroy, Instantiate.
using System;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	/// <summary>
	/// Equality, the bool conversion and the comparison operators treat an object whose destroyed
	/// flag is set as equal to null, and otherwise compare by reference; Destroy and every
	/// Instantiate overload pass their work to Engine.
	/// </summary>
	public class Object
	{
		string m_Name = "";
		internal bool destroyed;

		public string name
		{
			get
			{
				Component c = this as Component;
				return c != null ? c.gameObject.name : m_Name;
			}
			set
			{
				Component c = this as Component;
				if (c != null) c.gameObject.name = value;
				else m_Name = value;
			}
		}

		public static void Destroy(Object obj)
		{
			if (obj == null) return;
			Engine.DestroyLater(obj);
		}

		/// <summary>
		/// Only a root object (or a component on one) is kept, as in the engine.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			if (target == null) return;
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			if (go == null) return;
			if (go.transform.parent != null)
			{
				Debug.Log("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
				return;
			}
			go.sceneHandle = Engine.DontDestroySceneHandle;
		}

		public static Object Instantiate(Object original)
		{
			return Engine.Clone(original, null, true);
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			return Engine.Clone(original, parent, false);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.Clone(original, null, true);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Engine.Clone(original, parent, false);
		}

		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
		{
			return (T)Engine.Clone(original, parent, worldPositionStays);
		}

		internal Object ShallowCopy()
		{
			return (Object)MemberwiseClone();
		}

		static bool Compare(Object x, Object y)
		{
			bool xNull = (object)x == null;
			bool yNull = (object)y == null;
			if (xNull && yNull) return true;
			if (yNull) return x.destroyed;
			if (xNull) return y.destroyed;
			return ReferenceEquals(x, y);
		}

		public static bool operator ==(Object x, Object y)
		{
			return Compare(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !Compare(x, y);
		}

		public static implicit operator bool(Object exists)
		{
			return !Compare(exists, null);
		}

		public override bool Equals(object other)
		{
			if (other != null && !(other is Object)) return false;
			return Compare(this, (Object)other);
		}

		public override int GetHashCode()
		{
			return RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}
	}
}
