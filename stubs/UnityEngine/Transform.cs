// Stand-in for the Unity engine's Transform, RectTransform and RectTransformUtility.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space
	{
		World = 0,
		Self = 1
	}

	public class Transform : Component
	{
		Transform m_Parent;
		internal readonly List<Transform> children = new List<Transform>();
		[SerializeField] Vector3 m_LocalPosition;
		[SerializeField] Quaternion m_LocalRotation = Quaternion.identity;
		[SerializeField] Vector3 m_LocalScale = Vector3.one;

		internal Transform()
		{
		}

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return m_LocalRotation; }
			set { m_LocalRotation = value; }
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; }
		}

		public Vector3 position
		{
			get
			{
				if ((object)m_Parent == null) return m_LocalPosition;
				return m_Parent.position + m_Parent.rotation * Vector3.Scale(m_Parent.worldScale, m_LocalPosition);
			}
			set
			{
				if ((object)m_Parent == null)
				{
					m_LocalPosition = value;
					return;
				}
				Vector3 local = Quaternion.Inverse(m_Parent.rotation) * (value - m_Parent.position);
				m_LocalPosition = Divide(local, m_Parent.worldScale);
			}
		}

		public Quaternion rotation
		{
			get { return (object)m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
			set { m_LocalRotation = (object)m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		internal Vector3 worldScale
		{
			get { return (object)m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.worldScale, m_LocalScale); }
		}

		static Vector3 Divide(Vector3 v, Vector3 by)
		{
			return new Vector3(by.x == 0 ? 0 : v.x / by.x, by.y == 0 ? 0 : v.y / by.y, by.z == 0 ? 0 : v.z / by.z);
		}

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value); }
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while ((object)t.m_Parent != null) t = t.m_Parent;
				return t;
			}
		}

		public int childCount
		{
			get
			{
				// Reading childCount can add a child to an object made on demand, where in Unity
				// it only reads.
				FillOnDemand();
				return children.Count;
			}
		}

		/// <summary>
		/// Missing children up to index are made, as the prefab would have held them.
		/// </summary>
		public Transform GetChild(int index)
		{
			FillOnDemand();
			while (children.Count <= index) MakeChild(children.Count.ToString());
			return children[index];
		}

		/// <summary>
		/// An object made on demand that never had a child gets one, so a template child is there to clone
		/// (the groups the code counts have the children their prefab's shape gives them: Shapes).
		/// </summary>
		void FillOnDemand()
		{
			if (gameObject.madeOnDemand && !gameObject.hadChild) MakeChild("0");
		}

		Transform MakeChild(string name)
		{
			GameObject go = new GameObject(name, gameObject.asset);
			go.madeOnDemand = true;
			go.transform.SetParent(this, false);
			return go.transform;
		}

		/// <summary>
		/// The child at the path, making the missing objects on the way.
		/// </summary>
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.children)
				{
					if (c.gameObject.name == part)
					{
						found = c;
						break;
					}
				}
				// A missing part is made instead of giving null as Unity does, so Find here never
				// returns null.
				t = found ?? t.MakeChild(part);
			}
			return t;
		}

		public Transform FindChild(string n)
		{
			return Find(n);
		}

		public void SetAsFirstSibling()
		{
			if ((object)m_Parent == null) return;
			m_Parent.children.Remove(this);
			m_Parent.children.Insert(0, this);
		}

		public void SetAsLastSibling()
		{
			if ((object)m_Parent == null) return;
			m_Parent.children.Remove(this);
			m_Parent.children.Add(this);
		}

		public void SetParent(Transform p)
		{
			SetParent(p, true);
		}

		public void SetParent(Transform p, bool worldPositionStays)
		{
			// A destroyed parent counts as none.
			if (p == null) p = null;
			if ((object)p == m_Parent) return;
			for (Transform t = p; (object)t != null; t = t.m_Parent)
			{
				if (t == this) return;
			}
			GameObject go = gameObject;
			bool was = go.activeInHierarchy;
			Vector3 wp = position;
			Quaternion wr = rotation;
			Vector3 ws = worldScale;
			if ((object)m_Parent != null)
			{
				go.sceneHandle = root.gameObject.sceneHandle;
				m_Parent.children.Remove(this);
			}
			m_Parent = p;
			if ((object)p != null)
			{
				p.children.Add(this);
				p.gameObject.hadChild = true;
			}
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				m_LocalScale = (object)p == null ? ws : Divide(ws, p.worldScale);
			}
			Engine.ActiveChanged(go, was);
		}

		internal void Detach()
		{
			if ((object)m_Parent != null) m_Parent.children.Remove(this);
			m_Parent = null;
		}

		public void Translate(Vector3 translation)
		{
			Translate(translation, Space.Self);
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.World ? translation : rotation * translation);
		}
	}

	/// <summary>
	/// Every GameObject's transform is one, so UI code finds it on any object.
	/// </summary>
	public sealed class RectTransform : Transform
	{
		[SerializeField] Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
		[SerializeField] Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
		[SerializeField] Vector2 m_Pivot = new Vector2(0.5f, 0.5f);
		[SerializeField] Vector2 m_SizeDelta = new Vector2(100, 100);

		internal RectTransform()
		{
		}

		public Vector2 anchorMin
		{
			get { return m_AnchorMin; }
			set { m_AnchorMin = value; }
		}

		public Vector2 anchorMax
		{
			get { return m_AnchorMax; }
			set { m_AnchorMax = value; }
		}

		public Vector2 pivot
		{
			get { return m_Pivot; }
			set { m_Pivot = value; }
		}

		public Vector2 sizeDelta
		{
			get { return m_SizeDelta; }
			set { m_SizeDelta = value; }
		}

		Rect parentRect
		{
			get
			{
				RectTransform p = parent as RectTransform;
				return (object)p == null ? new Rect(0, 0, 0, 0) : p.rect;
			}
		}

		// Where the anchors put the pivot in the parent, before anchoredPosition moves it.
		Vector2 anchorPoint
		{
			get
			{
				Rect pr = parentRect;
				Vector2 a = m_AnchorMin + Vector2.Scale(m_AnchorMax - m_AnchorMin, m_Pivot);
				return pr.position + Vector2.Scale(a, pr.size);
			}
		}

		public Vector2 anchoredPosition
		{
			get { return (Vector2)localPosition - anchorPoint; }
			set
			{
				Vector2 p = value + anchorPoint;
				localPosition = new Vector3(p.x, p.y, localPosition.z);
			}
		}

		public Vector3 anchoredPosition3D
		{
			get
			{
				Vector2 p = anchoredPosition;
				return new Vector3(p.x, p.y, localPosition.z);
			}
			set
			{
				anchoredPosition = value;
				localPosition = new Vector3(localPosition.x, localPosition.y, value.z);
			}
		}

		public Rect rect
		{
			get
			{
				Vector2 size = m_SizeDelta + Vector2.Scale(m_AnchorMax - m_AnchorMin, parentRect.size);
				return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
			}
		}

		public Vector2 offsetMin
		{
			get { return anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
			set
			{
				Vector2 offset = value - offsetMin;
				Vector2 moved = anchoredPosition + Vector2.Scale(offset, new Vector2(1, 1) - m_Pivot);
				m_SizeDelta = m_SizeDelta - offset;
				anchoredPosition = moved;
			}
		}
	}

	public static class RectTransformUtility
	{
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			Vector3 world = screenPoint;
			if (cam != null) world = cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z - cam.transform.position.z));
			Vector3 local = Quaternion.Inverse(rect.rotation) * (world - rect.position);
			Vector3 scale = rect.worldScale;
			localPoint = new Vector2(scale.x == 0 ? 0 : local.x / scale.x, scale.y == 0 ? 0 : local.y / scale.y);
			// Always true here; Unity returns false when the screen ray misses the rect's plane.
			return true;
		}
	}
}
