/*
 * One game server entry: its HTTP address, platform, port, id, display name and version, marked
 * Serializable.
 */
using System;
#pragma warning disable 168
#pragma warning disable 219
namespace service.http.msg
{
	[Serializable]
	public class ServerItem
	{
		public string http;
		
		public string plat;
		
		public int port;
		
		public string serverid;
		
		public string servername;
		
		public string version;
		
		public ServerItem()
		{
		}
	}
}
