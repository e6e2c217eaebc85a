// Stand-in for DOTween's shortcut extensions on engine components (ShortcutExtensions, 43 and 46).
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	/// <summary>Start values are read when the tween is made. The snapping flag is accepted and not applied.</summary>
	public static class ShortcutExtensions
	{
		public static int DOKill(this Component target, bool complete = false)
		{
			return TweenRunner.Kill(target, complete);
		}

		public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			Vector3 start = target.position;
			return TweenRunner.Play(new Sequence(), target, duration, t =>
			{
				// One arc of height jumpPower per jump over the straight move.
				float jump = t * numJumps % 1f;
				Vector3 p = Lerp(start, endValue, t);
				p.y += jumpPower * 4f * jump * (1f - jump);
				target.position = p;
			});
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 start = target.localPosition;
			return TweenRunner.Play(new Tweener(), target, duration, t => target.localPosition = Lerp(start, endValue, t));
		}

		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			float start = target.localPosition.x;
			return TweenRunner.Play(new Tweener(), target, duration, t =>
			{
				Vector3 p = target.localPosition;
				p.x = Lerp(start, endValue, t);
				target.localPosition = p;
			});
		}

		public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			float start = target.localPosition.y;
			return TweenRunner.Play(new Tweener(), target, duration, t =>
			{
				Vector3 p = target.localPosition;
				p.y = Lerp(start, endValue, t);
				target.localPosition = p;
			});
		}

		/// <summary>
		/// The mode argument is ignored in this stub and the rotation always goes the short way,
		/// unlike DOTween, where modes such as FastBeyond360 or LocalAxisAdd change the path.
		/// </summary>
		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return target.DOLocalRotateQuaternion(Quaternion.Euler(endValue), duration);
		}

		public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration)
		{
			Quaternion start = target.localRotation;
			return TweenRunner.Play(new Tweener(), target, duration, t => target.localRotation = Lerp(start, endValue, t));
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 start = target.position;
			return TweenRunner.Play(new Tweener(), target, duration, t => target.position = Lerp(start, endValue, t));
		}

		/// <summary>
		/// As in DOLocalRotate, the mode is ignored here, unlike DOTween.
		/// </summary>
		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			Quaternion start = target.rotation;
			Quaternion end = Quaternion.Euler(endValue);
			return TweenRunner.Play(new Tweener(), target, duration, t => target.rotation = Lerp(start, end, t));
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			Vector3 start = target.localScale;
			return TweenRunner.Play(new Tweener(), target, duration, t => target.localScale = Lerp(start, endValue, t));
		}

		internal static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * t;
		}

		internal static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			return new Vector2(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t));
		}

		internal static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t), Lerp(a.z, b.z, t));
		}

		internal static Color Lerp(Color a, Color b, float t)
		{
			return new Color(Lerp(a.r, b.r, t), Lerp(a.g, b.g, t), Lerp(a.b, b.b, t), Lerp(a.a, b.a, t));
		}

		/// <summary>Normalized lerp the short way round.</summary>
		internal static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0f ? -1f : 1f;
			float x = Lerp(a.x, b.x * sign, t);
			float y = Lerp(a.y, b.y * sign, t);
			float z = Lerp(a.z, b.z * sign, t);
			float w = Lerp(a.w, b.w * sign, t);
			float n = (float)System.Math.Sqrt(x * x + y * y + z * z + w * w);
			return new Quaternion(x / n, y / n, z / n, w / n);
		}
	}

	public static class ShortcutExtensions43
	{
		public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
		{
			Color start = target.color;
			return TweenRunner.Play(new Tweener(), target, duration, t => target.color = ShortcutExtensions.Lerp(start, endValue, t));
		}
	}

	public static class ShortcutExtensions46
	{
		public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
		{
			Vector2 start = target.anchoredPosition;
			return TweenRunner.Play(new Tweener(), target, duration, t => target.anchoredPosition = ShortcutExtensions.Lerp(start, endValue, t));
		}

		public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
		{
			float start = target.anchoredPosition.x;
			return TweenRunner.Play(new Tweener(), target, duration, t =>
			{
				Vector2 p = target.anchoredPosition;
				p.x = ShortcutExtensions.Lerp(start, endValue, t);
				target.anchoredPosition = p;
			});
		}

		public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
		{
			float start = target.anchoredPosition.y;
			return TweenRunner.Play(new Tweener(), target, duration, t =>
			{
				Vector2 p = target.anchoredPosition;
				p.y = ShortcutExtensions.Lerp(start, endValue, t);
				target.anchoredPosition = p;
			});
		}

		public static Tweener DOColor(this Image target, Color endValue, float duration)
		{
			Color start = target.color;
			return TweenRunner.Play(new Tweener(), target, duration, t => target.color = ShortcutExtensions.Lerp(start, endValue, t));
		}

		public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
		{
			Vector2 start = target.sizeDelta;
			return TweenRunner.Play(new Tweener(), target, duration, t => target.sizeDelta = ShortcutExtensions.Lerp(start, endValue, t));
		}
	}
}
