// Stand-in for the game's servers: reads the config tables and the starting player from data/.
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using protobufdata;

namespace Server
{
	public class GameData
	{
		/// <summary>
		/// Get-only lists (Param's tables, packed int fields) are filled in place. A name the
		/// class does not have is an error, not a field silently left at 0.
		/// </summary>
		public static readonly JsonSerializerOptions JSON = new JsonSerializerOptions {
			PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
			UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
			ReadCommentHandling = JsonCommentHandling.Skip,
			AllowTrailingCommas = true
		};

		/// <summary>
		/// data/FOLDER/NAME.json: rows no config table holds (shop, act, social), as the reply
		/// they make, with its property names.
		/// </summary>
		public T Reply<T>(string folder, string name)
		{
			return JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(dir, folder, name + ".json")), JSON);
		}

		public readonly string dir;
		public readonly Param param = new Param();
		/// <summary>
		/// data/player.json as read; each new role starts from a copy.
		/// </summary>
		public readonly string playerJson;

		/// <summary>
		/// Each Param list has its rows in data/config/NAME.json, NAME being the list's property.
		/// </summary>
		public GameData(string dir)
		{
			this.dir = dir;
			string configDir = Path.Combine(dir, "config");
			foreach (string file in Directory.GetFiles(configDir, "*.json"))
			{
				string name = Path.GetFileNameWithoutExtension(file);
				PropertyInfo prop = typeof(Param).GetProperty(name);
				if (prop == null)
				{
					throw new InvalidDataException(file + ": Param has no list " + name);
				}
				IList rows = (IList)JsonSerializer.Deserialize(File.ReadAllText(file), prop.PropertyType, JSON);
				IList list = (IList)prop.GetValue(param);
				foreach (object row in rows) list.Add(row);
			}
			playerJson = File.ReadAllText(Path.Combine(dir, "player.json"));
		}

		public messages.down.PlayGame NewPlayer()
		{
			return JsonSerializer.Deserialize<messages.down.PlayGame>(playerJson, JSON);
		}
	}
}
