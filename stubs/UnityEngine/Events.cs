// Stand-in for the Unity engine's UnityEvent: listeners added at run time.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		internal readonly List<object> listeners = new List<object>();

		public void RemoveAllListeners()
		{
			listeners.Clear();
		}
	}

	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void RemoveListener(UnityAction call)
		{
			listeners.Remove(call);
		}

		/// <summary>
		/// The listeners as they were when the call began.
		/// </summary>
		public void Invoke()
		{
			foreach (object call in listeners.ToArray()) ((UnityAction)call)?.Invoke();
		}
	}

	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call)
		{
			listeners.Add(call);
		}

		public void RemoveListener(UnityAction<T0> call)
		{
			listeners.Remove(call);
		}

		public void Invoke(T0 arg0)
		{
			foreach (object call in listeners.ToArray()) ((UnityAction<T0>)call)?.Invoke(arg0);
		}
	}
}
