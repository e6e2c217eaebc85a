// Stand-in for the game server: one handler per command the client sends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using messages;
using ProtoBuf;

namespace Server
{
	/// <summary>
	/// Handlers are named On + the command, in any file of this partial class. A command with no handler is answered (when fetched)
	/// with an empty instance of its down class; asset fields get the player's totals either way
	/// (Game.Frame). A handler returns the reply, sets c.status to refuse, and queues pushes with
	/// c.Push.
	/// </summary>
	public static partial class Game
	{
		static readonly Dictionary<string, Func<Call, IExtensible>> handlers = typeof(Game)
			.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
			.Where(m => m.Name.StartsWith("On") && m.ReturnType == typeof(IExtensible) && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(Call))
			.ToDictionary(m => m.Name.Substring(2), m => (Func<Call, IExtensible>)m.CreateDelegate(typeof(Func<Call, IExtensible>)));

		/// <summary>
		/// The whole player; the client reads serverTimestamp as nanoseconds.
		/// </summary>
		static IExtensible OnPlayGame(Call c)
		{
			c.player.serverTimestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() * 1000000L;
			OpenActs(c.player);
			return c.player;
		}

		/// <summary>
		/// The client's settings, handed back in PlayGame.data1/data2.
		/// </summary>
		static IExtensible OnMySave(Call c)
		{
			messages.up.MySave save = c.Request<messages.up.MySave>();
			c.player.data1.Clear();
			c.player.data1.AddRange(save.data1);
			c.player.data2.Clear();
			c.player.data2.AddRange(save.data2);
			return null;
		}

		/// <summary>
		/// Billing is unpaid here: no receipt is ever accepted.
		/// </summary>
		static IExtensible OnPurchase(Call c)
		{
			c.status = 1;
			return null;
		}
	}
}
