// Stand-in for the game's resource server: builds reslist.bytes and the files it lists from data/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using protobufdata;

namespace Server
{
	public class ResFiles
	{
		/// <summary>
		/// Bundles the code opens by name (ABNAME) that hold only art, which the engine stand-in
		/// replaces with blank placeholders.
		/// </summary>
		static readonly string[] ART_BUNDLES = { "citys", "shippic", "music" };
		/// <summary>
		/// Prefixes of ResidData's fixed icons.
		/// </summary>
		static readonly string[] FIXED_PREFIXES = { "item" };

		readonly string folder;
		/// <summary>
		/// reslist.bytes: "name_md5-size" lines joined by CRLF, no trailing CRLF.
		/// </summary>
		public readonly string list;
		/// <summary>
		/// res ("name_md5") -> file
		/// </summary>
		readonly Dictionary<string, string> files = new Dictionary<string, string>();

		public ResFiles(GameData data)
		{
			folder = Directory.CreateTempSubdirectory("seagame-res-").FullName;
			Dictionary<string, byte[]> bundles = new Dictionary<string, byte[]>();
			bundles["data"] = DataFile(data.param);
			string bundleDir = Path.Combine(data.dir, "bundles");
			foreach (string dir in Directory.GetDirectories(bundleDir))
			{
				bundles[Path.GetFileName(dir)] = Zip(Directory.GetFiles(dir).ToDictionary(f => Path.GetFileNameWithoutExtension(f), f => Entry(f)));
			}
			HashSet<string> art = new HashSet<string>(ART_BUNDLES.Concat(FIXED_PREFIXES));
			ResidPrefixes(data.param, art);
			ResidPrefixes(data.NewPlayer(), art);
			foreach (string name in art)
			{
				if (!bundles.ContainsKey(name)) bundles[name] = Zip(new Dictionary<string, byte[]>());
			}
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, byte[]> b in bundles)
			{
				string res = b.Key + "_" + Convert.ToHexString(MD5.HashData(b.Value)).ToLowerInvariant();
				string file = Path.Combine(folder, res);
				File.WriteAllBytes(file, b.Value);
				files[res] = file;
				lines.Add(res + "-" + b.Value.Length);
			}
			list = string.Join("\r\n", lines);
		}

		public byte[] Get(string res)
		{
			string file;
			return files.TryGetValue(res, out file) ? File.ReadAllBytes(file) : null;
		}

		public void Delete()
		{
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// The client's DataProxy inflates the file with zlib and reads one protobuf Param.
		/// </summary>
		static byte[] DataFile(Param param)
		{
			MemoryStream output = new MemoryStream();
			using (ZLibStream z = new ZLibStream(output, CompressionLevel.Optimal, true))
			{
				ProtoBuf.Serializer.Serialize(z, param);
			}
			return output.ToArray();
		}

		/// <summary>
		/// A ".grid" file is a text map, one line per row y, one character per cell x, '.' for
		/// walkable; the asset is one byte per cell, column after column (x*H+y), 1 walkable, 0 not,
		/// as MapPathFinder.SetPath reads it. Any other file is the asset's bytes as they are.
		/// </summary>
		static byte[] Entry(string file)
		{
			if (Path.GetExtension(file) != ".grid") return File.ReadAllBytes(file);
			string[] rows = File.ReadAllLines(file).Where(l => l.Length > 0).ToArray();
			int w = rows[0].Length, h = rows.Length;
			byte[] cells = new byte[w * h];
			for (int x = 0; x < w; x++)
			{
				for (int y = 0; y < h; y++)
				{
					cells[x * h + y] = (byte)(rows[y][x] == '.' ? 1 : 0);
				}
			}
			return cells;
		}

		/// <summary>
		/// A bundle the engine stand-in opens: a zip whose entries are the asset names.
		/// </summary>
		static byte[] Zip(Dictionary<string, byte[]> entries)
		{
			MemoryStream output = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(output, ZipArchiveMode.Create, true))
			{
				foreach (KeyValuePair<string, byte[]> e in entries)
				{
					ZipArchiveEntry entry = zip.CreateEntry(e.Key);
					// A fixed time keeps the bytes, and so the md5 tag, the same at every start.
					entry.LastWriteTime = new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero);
					using (Stream s = entry.Open())
					{
						s.Write(e.Value, 0, e.Value.Length);
					}
				}
			}
			return output.ToArray();
		}

		/// <summary>
		/// ResProxy.GetRes loads a sprite "bundle_name" from the bundle named before the first '_';
		/// every such bundle a resid in the data names must be listed.
		/// </summary>
		static void ResidPrefixes(object o, HashSet<string> names)
		{
			if (o == null) return;
			if (o is IEnumerable && !(o is string))
			{
				foreach (object item in (IEnumerable)o) ResidPrefixes(item, names);
				return;
			}
			Type t = o.GetType();
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.Namespace == "System") return;
			foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (p.GetIndexParameters().Length > 0 || p.GetCustomAttribute<ProtoBuf.ProtoMemberAttribute>() == null) continue;
				object v = p.GetValue(o);
				string s = v as string;
				if (s != null)
				{
					if (p.Name.EndsWith("resid") && s.IndexOf('_') > 0) names.Add(s.Substring(0, s.IndexOf('_')));
				}
				else
				{
					ResidPrefixes(v, names);
				}
			}
		}
	}
}
