using System;
using UnityEngine;

namespace framework.utils
{
	public static class UnityUtils
	{
		public static Vector3 Clone(Vector3 v)
		{
			return new Vector3(v.x, v.y, v.z);
		}
		
		/// <summary>
		/// "#RRGGBB" or "#RRGGBBAA" (Style's colours); without alpha the colour is opaque.
		/// </summary>
		public static Color GetColor(string hex)
		{
			string s = hex.TrimStart('#');
			float r = Convert.ToInt32(s.Substring(0, 2), 16) / 255f;
			float g = Convert.ToInt32(s.Substring(2, 2), 16) / 255f;
			float b = Convert.ToInt32(s.Substring(4, 2), 16) / 255f;
			float a = s.Length >= 8 ? Convert.ToInt32(s.Substring(6, 2), 16) / 255f : 1f;
			return new Color(r, g, b, a);
		}
	}
}
