// Stand-in for what the project's prefabs and scenes hold where the code counts or reads it: their shapes, shipped with the code under src/Resources/.
using System;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Resources/NAME.txt beside the program holds the shape of the prefab NAME, one object a line,
	/// by its path in the prefab: "PATH COUNT" the group holds COUNT children, named 0 to COUNT-1
	/// (made as GetChild makes them); "PATH" the prefab holds that object; "PATH inactive" it is
	/// saved inactive. "." is the prefab itself; a line starting with # is a comment. A scene's
	/// roots are in Resources/Scenes/SCENE.txt, each path starting with its root's name.
	/// </summary>
	internal static class Shapes
	{
		static readonly string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>
		/// With a root name, only the lines under that root apply, to go as that root.
		/// </summary>
		internal static void Apply(GameObject go, string name, string root = null)
		{
			string file = Path.Combine(folder, name + ".txt");
			if (!File.Exists(file)) return;
			foreach (string raw in File.ReadAllLines(file))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				string path = line;
				string what = null;
				int space = line.LastIndexOf(' ');
				int count = 0;
				if (space > 0)
				{
					what = line.Substring(space + 1);
					if (what == "inactive" || int.TryParse(what, out count)) path = line.Substring(0, space).Trim();
					else what = null;
				}
				if (root != null)
				{
					if (path == root) path = ".";
					else if (path.StartsWith(root + "/")) path = path.Substring(root.Length + 1);
					else continue;
				}
				Transform t = path == "." ? go.transform : go.transform.Find(path);
				if (what == "inactive") t.gameObject.SetActive(false);
				else if (count > 0) t.GetChild(count - 1);
			}
		}
	}
}
