/*
 * Eases a value from b to b + c over duration d along a half cosine, slow at both ends. Example:
 * with b 0, c 10 and d 2, t 1 gives -5 × (cos(π/2) − 1) = 5.
 */
using System;
#pragma warning disable 168
#pragma warning disable 219
namespace framework.utils
{
	public class Equations
	{
		public Equations()
		{
		}
		
		public static float easeInOutSine(float t, float b, float c, float d)
		{
			return (float)((double)(-c / 2f) * (Math.Cos(3.141592653589793 * (double)t / (double)d) - 1.0) + (double)b);
		}
	}
}
