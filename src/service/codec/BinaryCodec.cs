/*
 * Converts between Packet objects and the binary frames on the socket, with protobuf for message
 * bodies and zlib for compressed incoming frames. Multi-byte header fields go through
 * ReverseBytes, so on a little-endian host they travel high byte first. The class also provides
 * URL signing (ProcessUrl) and conversion between DateTime and seconds since the epoch.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ComponentAce.Compression.Libs.zlib;
using framework.log;
using messages;
using ProtoBuf;
using service.events;
using service.websocket;
#pragma warning disable 168
#pragma warning disable 219
namespace service.codec
{
	class BinaryCodec
	{
		public BinaryCodec()
		{
		}
		
		public byte[] PackMsg(Packet packet)
		{
			try
			{
				MemoryStream memory = new MemoryStream();
				// The command is sent as its index in CMD.ALL; a name missing from that array
				// gives −1, which the cast turns into 65535.
				ushort cmd = (ushort)Array.IndexOf<string>(CMD.ALL, packet.cmd);
				memory.Position = 0L;
				// The 11 is only a placeholder to reserve two bytes; the real length overwrites it
				// at the start once the body has been written.
				ushort size = 11;
				byte[] sizeBuffer = BitConverter.GetBytes(size);
				memory.Write(sizeBuffer, 0, sizeBuffer.Length);
				// The role id is written as raw bytes with no length prefix, so its width depends
				// on the string and Encoding.Default.
				byte[] roleIdBuffer = Encoding.Default.GetBytes(packet.roleid);
				memory.Write(roleIdBuffer, 0, roleIdBuffer.Length);
				byte[] cmdBuffer = BitConverter.GetBytes(ReverseBytes(cmd));
				memory.Write(cmdBuffer, 0, cmdBuffer.Length);
				byte[] cidBuffer = BitConverter.GetBytes(ReverseBytes(packet.cid));
				memory.Write(cidBuffer, 0, cidBuffer.Length);
				byte[] pidBuffer = BitConverter.GetBytes(ReverseBytes(packet.pid));
				memory.Write(pidBuffer, 0, pidBuffer.Length);
				Serializer.Serialize<IExtensible>(memory, packet.msg);
				// The length counts everything after its own two bytes. Example: a 6-byte role id,
				// three 2-byte fields and a 10-byte body make 24 bytes in all, so 22 is written.
				sizeBuffer = BitConverter.GetBytes(ReverseBytes((UInt16)((int)memory.Length - sizeBuffer.Length)));
				memory.Position = 0L;
				memory.Write(sizeBuffer, 0, sizeBuffer.Length);
				byte[] buf2 = memory.ToArray();
				memory.Close();
				return buf2;
			}
			catch(Exception e)
			{
				Log.C("序列化失败: " + e);
			}
			return null;
		}
		
		/// <summary>
		/// Incoming frames have a 2-byte length, which is skipped, and a mode byte. When the mode
		/// is 1, the remainder is zlib-inflated and parsing restarts at 0. Next come three swapped
		/// ushorts: the command index, the status and the cid, then the protobuf body. Any short
		/// buffer, unknown index or unknown type yields null.
		/// </summary>
		public RecvEvent UnpackMsg(byte[] buffer)
		{
			int offset = 0;
			if(buffer == null || buffer.Length < 3)
			{
				return null;
			}
			offset += 2;
			byte mode = buffer[offset];
			offset++;
			if(mode == 1)
			{
				byte[] newBuffer = new byte[buffer.Length - offset];
				Array.Copy(buffer, offset, newBuffer, 0, newBuffer.Length);
				buffer = Zlib.deCompressBytes(newBuffer);
				offset = 0;
			}
			if(buffer == null || buffer.Length - offset < 6)
			{
				return null;
			}
			ushort cmdIndex = ReverseBytes(BitConverter.ToUInt16(buffer, offset));
			if((int)cmdIndex >= CMD.ALL.Length)
			{
				return null;
			}
			string cmd = CMD.ALL[(int)cmdIndex];
			offset += 2;
			ushort status = ReverseBytes(BitConverter.ToUInt16(buffer, offset));
			offset += 2;
			ushort cid = ReverseBytes(BitConverter.ToUInt16(buffer, offset));
			offset += 2;
			// The body type is found by reflection from the command name under messages.down, so
			// each receivable command needs a class of exactly that name.
			Type t = Type.GetType("messages.down." + cmd);
			if(t == null)
			{
				return null;
			}
			IExtensible msg;
			using(MemoryStream memory = new MemoryStream())
			{
				memory.Write(buffer, offset, buffer.Length - offset);
				memory.Position = 0L;
				msg = (Serializer.Deserialize(t, memory) as IExtensible);
			}
			RecvEvent re = new RecvEvent(cmd, msg, status, cid);
			return re;
		}
		
		/// <summary>
		/// Swaps the two bytes, e.g. 0x1234 becomes 0x3412.
		/// </summary>
		public static ushort ReverseBytes(ushort value)
		{
			return ((ushort)(((uint)value & 255U) << 8 | ((uint)(value & 65280) >> 8)));
		}
		
		private static string addUrl = "&time={0}&auth={1}";
		
		/// <summary>
		/// Appends a time value and an uppercase hex MD5 of "time+key+ma". The appended text starts
		/// with '&amp;', so url must already carry a query string.
		/// </summary>
		public static string ProcessUrl(string url, string ma)
		{
			string time = ((int)BinaryCodec.ConvertDateTimeInt(DateTime.Now)).ToString();
			string text = time + "+" + BinaryCodec.key + "+" + ma;
			byte[] bt = Encoding.Default.GetBytes(text.Trim());
			MD5 md5 = new MD5CryptoServiceProvider();
			byte[] mdt = md5.ComputeHash(bt);
			string enums = BitConverter.ToString(mdt).Replace("-", string.Empty);
			return url + string.Format(BinaryCodec.addUrl, time, enums);
		}
		
		/// <summary>
		/// Inverse of ConvertDateTimeInt: adds the seconds to the Unix epoch after converting that
		/// epoch to local time.
		/// </summary>
		public static DateTime ConvertIntDateTime(double d)
		{
			DateTime time = DateTime.MinValue;
			time = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(d);
			return time;
		}
		
		public static double ConvertDateTimeInt(DateTime time)
		{
			double intResult = 0;
			DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
			intResult = (time - startTime).TotalSeconds;
			return intResult;
		}
		
		private static string key = "YOUR_AUTH_KEY";
	}
}
