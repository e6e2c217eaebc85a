/*
 * Parses an asset bundle entry. The text before the first dash is res and the part after it is the
 * size, and res is split again at the underscore into name and md5. For example, ui_abc-1024 gives
 * name ui, md5 abc and size 1024.
 */
using System.Text.RegularExpressions;
using UnityEngine;

namespace scene.main.loading
{
	public class AbItem
	{
		public string res;
		public string md5;
		public long size;
		public string fullName;
		public string name;
		private readonly string SEP = "-";
		private readonly string MD5_SEP = "_";
		public static string PATH = Application.persistentDataPath + "//ab";
		public AbItem(string info)
		{
			string[] tmps = Regex.Split (info, SEP);
			res = tmps [0];
			if (tmps.Length > 1) {
				size = long.Parse (tmps [1]);
			}
			tmps = Regex.Split (res, MD5_SEP);
			name = tmps [0];
			if (tmps.Length > 1) {
				md5 = tmps [1];
			}
		}
	}
}
