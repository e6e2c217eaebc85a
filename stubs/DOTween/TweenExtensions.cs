// Stand-in for DOTween's TweenExtensions and TweenSettingsExtensions.
namespace DG.Tweening
{
	public static class TweenExtensions
	{
		/// <summary>Stops the tween; with complete it first jumps to the end and calls OnComplete.</summary>
		public static void Kill(this Tween t, bool complete = false)
		{
			if (!t.active)
			{
				return;
			}
			if (complete)
			{
				t.Complete();
			}
			t.active = false;
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			t.easeType = ease;
			return t;
		}

		public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
		{
			t.isIndependentUpdate = isIndependentUpdate;
			return t;
		}
	}
}
