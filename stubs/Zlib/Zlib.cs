// Stand-in for the ComponentAce zlib helper (RFC1950 zlib streams) over System.IO.Compression.
using System.IO;
using System.IO.Compression;

namespace ComponentAce.Compression.Libs.zlib
{
	public static class Zlib
	{
		/// <summary>Compresses the source from its current position; the result is at position 0.</summary>
		public static Stream compressStream(Stream sourceStream)
		{
			MemoryStream outStream = new MemoryStream();
			using (ZLibStream zStream = new ZLibStream(outStream, CompressionMode.Compress, true))
			{
				sourceStream.CopyTo(zStream);
			}
			outStream.Position = 0;
			return outStream;
		}

		/// <summary>Inflates the source from its current position; the result is at position 0. Throws on data that is not zlib.</summary>
		public static Stream deCompressStream(Stream sourceStream)
		{
			MemoryStream outStream = new MemoryStream();
			using (ZLibStream zStream = new ZLibStream(sourceStream, CompressionMode.Decompress, true))
			{
				zStream.CopyTo(outStream);
			}
			outStream.Position = 0;
			return outStream;
		}

		public static byte[] deCompressBytes(byte[] sourceByte)
		{
			using (MemoryStream inStream = new MemoryStream(sourceByte))
			using (MemoryStream outStream = (MemoryStream)deCompressStream(inStream))
			{
				return outStream.ToArray();
			}
		}
	}
}
