// Stand-in for DOTween's tween types (DG.Tweening.Tween, Tweener, Sequence and their enums and callback).
using System;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	/// <summary>Stored on the tween; every tween runs linearly.</summary>
	public enum Ease
	{
		Linear
	}

	public enum RotateMode
	{
		Fast
	}

	public abstract class Tween
	{
		internal UnityEngine.Object target;

		internal float duration;

		internal float elapsed;

		/// <summary>Sets the target's value for a progress from 0 to 1.</summary>
		internal Action<float> setter;

		internal TweenCallback onComplete;

		internal Ease easeType;

		internal bool isIndependentUpdate;

		internal bool active;

		/// <summary>Sets the end value, stops and calls OnComplete.</summary>
		internal void Complete()
		{
			this.active = false;
			this.setter(1f);
			if (this.onComplete != null)
			{
				try
				{
					this.onComplete();
				}
				catch (Exception e)
				{
					UnityEngine.Debug.LogError(e);
				}
			}
		}
	}

	public sealed class Tweener : Tween
	{
		internal Tweener()
		{
		}
	}

	public sealed class Sequence : Tween
	{
		internal Sequence()
		{
		}
	}
}
