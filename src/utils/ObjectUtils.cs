using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

namespace utils
{
	public static class ObjectUtils
	{
		public static Vector2 Clone(this Vector2 v)
		{
			return new Vector2(v.x, v.y);
		}
		
		public static Vector3 Clone(this Vector3 v)
		{
			return new Vector3(v.x, v.y, v.z);
		}
		
		/// <summary>
		/// Shallow copy: the new list holds the same elements.
		/// </summary>
		public static List<T> Clone<T>(this List<T> list)
		{
			return new List<T>(list);
		}
		
		/// <summary>
		/// Up to count elements from start; a range past the end gives a shorter or empty list.
		/// </summary>
		public static List<T> GetRangeList<T>(this List<T> list, int start, int count)
		{
			List<T> result = new List<T>();
			for(int i = Math.Max(start, 0); i < list.Count && i < start + count; i++)
			{
				result.Add(list[i]);
			}
			return result;
		}
		
		/// <summary>
		/// Uppercase hex digest of the UTF-8 bytes, as BinaryCodec.ProcessUrl writes its auth.
		/// </summary>
		public static string MD5(string text)
		{
			using(System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
			{
				byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
				return BitConverter.ToString(hash).Replace("-", string.Empty);
			}
		}
		
		/// <summary>
		/// Pads the list with value until it holds count elements.
		/// </summary>
		public static void Repeated(this List<int> list, int value, int count)
		{
			while(list.Count < count)
			{
				list.Add(value);
			}
		}
		
		/// <summary>
		/// Removes and returns the first element.
		/// </summary>
		public static T Shift<T>(List<T> list)
		{
			T first = list[0];
			list.RemoveAt(0);
			return first;
		}
		
		public static void Shuffle<T>(this List<T> list)
		{
			for(int i = list.Count - 1; i > 0; i--)
			{
				int j = UnityEngine.Random.Range(0, i + 1);
				T tmp = list[i];
				list[i] = list[j];
				list[j] = tmp;
			}
		}
		
		/// <summary>
		/// Replaces each {name} in format with the value of obj's field or property of that name;
		/// unknown names stay as written.
		/// </summary>
		public static string ToString(object obj, string format)
		{
			Type type = obj.GetType();
			return Regex.Replace(format, @"\{(\w+)\}", delegate(Match m)
			{
				string name = m.Groups[1].Value;
				PropertyInfo prop = type.GetProperty(name);
				if(prop != null)
				{
					return Convert.ToString(prop.GetValue(obj, null));
				}
				FieldInfo field = type.GetField(name);
				if(field != null)
				{
					return Convert.ToString(field.GetValue(obj));
				}
				return m.Value;
			});
		}
	}
}
