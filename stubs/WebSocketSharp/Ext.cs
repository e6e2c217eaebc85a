// Stand-in for websocket-sharp's Ext extension methods.
using System.IO;
using System.Text;
using System.Web;

namespace WebSocketSharp
{
	public static class Ext
	{
		/// <summary>UTF-8 percent-encoding, space as '+'.</summary>
		public static string UrlEncode(this string value)
		{
			return HttpUtility.UrlEncode(value, Encoding.UTF8);
		}

		/// <summary>Reads the whole stream from its start.</summary>
		public static byte[] ToByteArray(this Stream stream)
		{
			using (MemoryStream output = new MemoryStream())
			{
				stream.Position = 0;
				stream.CopyTo(output, 1024);
				return output.ToArray();
			}
		}
	}
}
