/*
 * Extension that finds a named child transform and returns its component of type T.
 */
using UnityEngine;

namespace framework.utils
{
	public static class UIUtils
	{
		public static T GetChild<T>(this Transform transform, string childName)
		{
			return transform.Find(childName).GetComponent<T>();
		}
	}
}
