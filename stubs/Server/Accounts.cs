// Stand-in for the game's account server: accounts, roles and the server list, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Server
{
	public class Accounts
	{
		/// <summary>
		/// Must equal sea.Config.version, or the client asks for an update.
		/// </summary>
		public const string VERSION = sea.Config.version;
		public const string PLAT = "self";
		public const string SERVER_ID = "1";
		public const string SERVER_NAME = "Local";
		/// <summary>
		/// RoleCreate's input keeps names to 10 characters.
		/// </summary>
		public const int NAME_MAX = 10;

		readonly GameData data;
		readonly Dictionary<string, string> pwds = new Dictionary<string, string>();
		/// <summary>
		/// username -> roleid
		/// </summary>
		readonly Dictionary<string, string> roles = new Dictionary<string, string>();
		int guests;

		public Accounts(GameData data)
		{
			this.data = data;
		}

		/// <summary>
		/// Hands out a new guest account name.
		/// </summary>
		public object GetAccount()
		{
			lock (this)
			{
				guests++;
				return RegDown(0, "guest" + guests, null);
			}
		}

		public object Register(string name, string pwd)
		{
			lock (this)
			{
				if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(pwd)) return LoginDown(1, "");
				if (pwds.ContainsKey(name)) return LoginDown(4, "");
				pwds[name] = pwd;
				return LoginDown(0, name);
			}
		}

		public object TesterLogin(string name, string pwd)
		{
			lock (this)
			{
				string known;
				if (name == null || !pwds.TryGetValue(name, out known) || known != pwd) return LoginDown(1, "");
				return LoginDown(0, name);
			}
		}

		/// <summary>
		/// role_name stays "" until the username has made a role, which sends the client to role
		/// creation.
		/// </summary>
		public object Login(string username)
		{
			lock (this)
			{
				if (string.IsNullOrEmpty(username)) return RegDown(2, "", null);
				string roleid;
				roles.TryGetValue(username, out roleid);
				return RegDown(0, username, roleid);
			}
		}

		/// <summary>
		/// Codes are the client's REG_ERRORS.
		/// </summary>
		public object Create(string username, string rolename, string campid, string sex)
		{
			lock (this)
			{
				int status = 0;
				int camp, sx;
				int.TryParse(campid, out camp);
				int.TryParse(sex, out sx);
				if (string.IsNullOrEmpty(username)) status = 2;
				else if (string.IsNullOrEmpty(rolename)) status = 5;
				else if (rolename.Length > NAME_MAX) status = 6;
				else if (camp != 1 && camp != 2) status = 7;
				else if (data.param.badwords_selravik.Any(w => w.Length > 0 && rolename.Contains(w))) status = 8;
				else if (!rolename.All(char.IsLetterOrDigit)) status = 9;
				else if (roles.ContainsKey(username)) status = 11;
				else if (Game.NameTaken(rolename)) status = 12;
				if (status != 0)
				{
					return new Dictionary<string, object> { { "status", status }, { "hashcode", "" }, { "roleid", "" } };
				}
				string roleid = Game.NewPlayer(rolename, camp, sx == 2 ? 2 : 1);
				roles[username] = roleid;
				return new Dictionary<string, object> { { "status", 0 }, { "hashcode", Hash(roleid) }, { "roleid", roleid } };
			}
		}

		static object LoginDown(int status, string uid)
		{
			return new Dictionary<string, object> { { "status", status }, { "uid", uid } };
		}

		static object RegDown(int status, string username, string roleid)
		{
			messages.down.PlayGame player = roleid == null ? null : Game.Find(roleid);
			return new Dictionary<string, object> {
				{ "status", status }, { "hashcode", player == null ? "" : Hash(roleid) }, { "roleid", player == null ? "" : roleid },
				{ "role_name", player == null ? "" : player.name }, { "campid", player == null ? 1 : player.campid }, { "username", username }
			};
		}

		static string Hash(string roleid)
		{
			return Convert.ToHexString(MD5.HashData(Encoding.ASCII.GetBytes(roleid))).ToLowerInvariant();
		}
	}
}
