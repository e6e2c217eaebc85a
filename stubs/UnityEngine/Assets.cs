// Stand-in for the Unity engine's assets: Resources, AssetBundle, TextAsset, Texture, Sprite, Material, Shader, AudioClip.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// No assets ship with the game, so a load gives a blank placeholder of the type asked; a
	/// prefab has the shape the project ships for it (Shapes).
	/// </summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>
		/// What a path holds is known only from the project's folders: prefabs sit in a
		/// "Prefabs" folder, and the rest loaded without a type are pictures.
		/// </summary>
		public static Object Load(string path)
		{
			bool prefab = ("/" + path).Contains("/Prefabs/");
			return Load(path, prefab ? typeof(GameObject) : typeof(Texture2D));
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		static Object Load(string path, Type type)
		{
			string key = type.FullName + ":" + path;
			Object o;
			if (!loaded.TryGetValue(key, out o) || o == null)
			{
				o = Placeholder(path.Substring(path.LastIndexOf('/') + 1), type);
				if (o is GameObject) Shapes.Apply((GameObject)o, path);
				loaded[key] = o;
			}
			return o;
		}

		/// <summary>
		/// A folder's contents are unknown, so there is none.
		/// </summary>
		public static Object[] LoadAll(string path)
		{
			return new Object[0];
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			return new T[0];
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation operation = new AsyncOperation();
			operation.done = true;
			return operation;
		}

		/// <summary>
		/// A GameObject is a prefab template (outside every scene) that the on-demand rules fill.
		/// </summary>
		internal static Object Placeholder(string name, Type type)
		{
			if (type == typeof(GameObject) || type == typeof(Object))
			{
				GameObject go = new GameObject(name, true);
				go.madeOnDemand = true;
				return go;
			}
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			// Blank art is a hundred pixels square.
			Texture texture = o as Texture;
			if (texture != null) texture.width = texture.height = 100;
			Sprite sprite = o as Sprite;
			if (sprite != null) sprite.rect = new Rect(0, 0, 100, 100);
			return o;
		}

		internal static void Reset()
		{
			loaded.Clear();
		}
	}

	/// <summary>
	/// A zip of named entries: LoadAsset gives an entry's bytes as a TextAsset, and a blank placeholder for art.
	/// </summary>
	public sealed class AssetBundle : Object
	{
		readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		AssetBundle()
		{
		}

		public static AssetBundle LoadFromFile(string path)
		{
			if (path == null || !File.Exists(path))
			{
				Debug.LogError("Unable to open archive file: " + path);
				return null;
			}
			AssetBundle bundle = new AssetBundle();
			bundle.name = Path.GetFileName(path);
			try
			{
				using (ZipArchive zip = ZipFile.OpenRead(path))
				{
					foreach (ZipArchiveEntry entry in zip.Entries)
					{
						if (entry.Name.Length == 0) continue;
						MemoryStream data = new MemoryStream();
						using (Stream s = entry.Open()) s.CopyTo(data);
						byte[] bytes = data.ToArray();
						bundle.entries[entry.FullName] = bytes;
						bundle.entries.TryAdd(entry.Name, bytes);
						bundle.entries.TryAdd(Path.GetFileNameWithoutExtension(entry.Name), bytes);
					}
				}
			}
			catch (InvalidDataException)
			{
				Debug.LogError("Failed to read data for the AssetBundle '" + path + "'.");
				return null;
			}
			return bundle;
		}

		public Object LoadAsset(string name)
		{
			return LoadAsset(name, typeof(Object));
		}

		public T LoadAsset<T>(string name) where T : Object
		{
			return LoadAsset(name, typeof(T)) as T;
		}

		Object LoadAsset(string name, Type type)
		{
			string key = type.FullName + ":" + name;
			Object o;
			if (loaded.TryGetValue(key, out o) && o != null) return o;
			if (type == typeof(TextAsset) || type == typeof(Object))
			{
				byte[] bytes;
				if (!entries.TryGetValue(name, out bytes)) return null;
				o = new TextAsset(bytes);
				o.name = name;
			}
			else
			{
				o = Resources.Placeholder(name, type);
			}
			loaded[key] = o;
			return o;
		}

		/// <summary>
		/// With unloadAllLoadedObjects the assets already loaded from it are destroyed too.
		/// </summary>
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
			{
				foreach (Object o in loaded.Values) o.destroyed = true;
			}
			loaded.Clear();
			entries.Clear();
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;

		public TextAsset()
		{
			m_Bytes = new byte[0];
		}

		internal TextAsset(byte[] bytes)
		{
			m_Bytes = bytes;
		}

		public byte[] bytes
		{
			get { return m_Bytes; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(m_Bytes); }
		}

		public override string ToString()
		{
			return text;
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
	}

	public sealed class Sprite : Object
	{
		internal Texture2D texture;
		internal Rect rect;
		internal Vector2 pivot;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			Sprite sprite = new Sprite();
			sprite.texture = texture;
			sprite.rect = rect;
			sprite.pivot = pivot;
			return sprite;
		}
	}

	public sealed class Shader : Object
	{
	}

	public class Material : Object
	{
		internal readonly Shader shader;
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public void SetInt(string name, int value)
		{
			ints[name] = value;
		}
	}

	public sealed class AudioClip : Object
	{
	}
}
