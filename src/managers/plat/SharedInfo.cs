/*
 * Parses a native callback's JSON into a status and a message; the callers that check the status
 * treat 0 as success.
 */
using System;
using UnityEngine;

namespace managers.plat
{
	[Serializable]
	public class SharedInfo
	{
		public int status;
		public string message;
		
		public static SharedInfo CreateFromJSON(string jsonString)
		{
			return JsonUtility.FromJson<SharedInfo>(jsonString);
		}
	}
}
