using UnityEngine;

namespace framework.utils
{
	public static class UnityHelper
	{
		// The 1080p design resolution the canvases are laid out for (MyCanvas).
		public const float GEN_WIDTH = 1920f;
		
		public const float GEN_HEIGHT = 1080f;
		
		/// <summary>
		/// Screen pixels to design-resolution pixels.
		/// </summary>
		public static Vector2 GetGenScreenPos(Vector2 pos)
		{
			return new Vector2(pos.x * GEN_WIDTH / Screen.width, pos.y * GEN_HEIGHT / Screen.height);
		}
	}
}
