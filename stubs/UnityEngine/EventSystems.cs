// Stand-in for the Unity engine's UI event system: handler interfaces, event data, EventSystem, ExecuteEvents.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}

	public interface IPointerClickHandler : IEventSystemHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public interface IPointerDownHandler : IEventSystemHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerEnterHandler : IEventSystemHandler
	{
		void OnPointerEnter(PointerEventData eventData);
	}

	public interface IPointerExitHandler : IEventSystemHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}

	public abstract class UIBehaviour : MonoBehaviour
	{
		protected virtual void OnDestroy()
		{
		}
	}

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem)
		{
		}
	}

	public class PointerEventData : BaseEventData
	{
		public Vector2 position;
		public bool eligibleForClick;
		public RaycastResult pointerCurrentRaycast;

		public PointerEventData(EventSystem eventSystem) : base(eventSystem)
		{
		}
	}

	public struct RaycastResult
	{
		public GameObject gameObject;
	}

	/// <summary>
	/// No scene holds one, so the first use makes one; current is null while it is inactive.
	/// </summary>
	public class EventSystem : UIBehaviour
	{
		static readonly List<EventSystem> enabledSystems = new List<EventSystem>();
		static EventSystem made;

		public static EventSystem current
		{
			get
			{
				if (enabledSystems.Count == 0 && made == null)
				{
					made = new GameObject("EventSystem").AddComponent<EventSystem>();
				}
				return enabledSystems.Count > 0 ? enabledSystems[0] : null;
			}
		}

		GameObject m_CurrentSelected;

		/// <summary>
		/// The object the last press selected.
		/// </summary>
		public GameObject currentSelectedGameObject
		{
			get { return m_CurrentSelected; }
		}

		public void SetSelectedGameObject(GameObject selected)
		{
			m_CurrentSelected = selected;
		}

		void OnEnable()
		{
			enabledSystems.Add(this);
		}

		void OnDisable()
		{
			enabledSystems.Remove(this);
		}

		/// <summary>
		/// Nothing is drawn, so nothing is hit.
		/// </summary>
		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
		}
	}

	public static class ExecuteEvents
	{
		public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

		static readonly EventFunction<IPointerClickHandler> s_PointerClickHandler = (h, e) => h.OnPointerClick((PointerEventData)e);

		public static EventFunction<IPointerClickHandler> pointerClickHandler
		{
			get { return s_PointerClickHandler; }
		}

		/// <summary>
		/// Runs functor on each enabled component of an active target that handles T; what a handler
		/// throws is logged. False when none handles it.
		/// </summary>
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
		{
			if (target == null || !target.activeInHierarchy) return false;
			List<T> handlers = new List<T>();
			foreach (Component c in target.components)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (c is T && ((object)mb == null || mb.enabledCalled)) handlers.Add((T)(object)c);
			}
			foreach (T handler in handlers)
			{
				try
				{
					functor(handler, eventData);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
			return handlers.Count > 0;
		}
	}
}
