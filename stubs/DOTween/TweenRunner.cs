// Stand-in for DOTween's hidden updater component: advances every live tween each frame.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	internal class TweenRunner : MonoBehaviour
	{
		private static TweenRunner instance;

		private static readonly List<Tween> tweens = new List<Tween>();

		internal static T Play<T>(T tween, Object target, float duration, System.Action<float> setter) where T : Tween
		{
			if (instance == null)
			{
				GameObject go = new GameObject("[DOTween]");
				Object.DontDestroyOnLoad(go);
				instance = go.AddComponent<TweenRunner>();
			}
			tween.target = target;
			tween.duration = duration;
			tween.setter = setter;
			tween.active = true;
			tweens.Add(tween);
			return tween;
		}

		/// <summary>Stops every live tween of the target, as Kill does each; gives how many.</summary>
		internal static int Kill(Object target, bool complete)
		{
			int count = 0;
			foreach (Tween tween in tweens.ToArray())
			{
				if (tween.active && tween.target == target)
				{
					tween.Kill(complete);
					count++;
				}
			}
			return count;
		}

		private void Update()
		{
			float delta = Time.deltaTime;
			// SetUpdate(true) tweens run on unscaled time.
			float unscaledDelta = Time.timeScale > 0f ? delta / Time.timeScale : delta;
			// OnComplete may start new tweens, so walk a copy.
			foreach (Tween tween in tweens.ToArray())
			{
				if (!tween.active)
				{
					continue;
				}
				if (tween.target == null)
				{
					tween.active = false;
					continue;
				}
				tween.elapsed += tween.isIndependentUpdate ? unscaledDelta : delta;
				if (tween.elapsed >= tween.duration)
				{
					tween.Complete();
				}
				else
				{
					tween.setter(tween.elapsed / tween.duration);
				}
			}
			tweens.RemoveAll(t => !t.active);
		}
	}
}
