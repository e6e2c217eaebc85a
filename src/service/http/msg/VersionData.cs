/*
 * A server-list reply: status, an array of ServerItem entries, two text fields and a version
 * string, marked Serializable.
 */
using System;
#pragma warning disable 168
#pragma warning disable 219
namespace service.http.msg
{
	[Serializable]
	public class VersionData
	{
		public int status;
		
		public ServerItem[] datas;
		
		public string text;
		
		public string content;
		
		public string version;
		
		public VersionData()
		{
		}
	}
}
