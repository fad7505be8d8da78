using System;
using System.Linq;

namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Data
{
	/// <summary>
	/// Bytes of the game's blobs. A blob is MySQL COMPRESS() data: a 4-byte little-endian length, then a
	/// zlib stream; the callers cut off and put back the length themselves.
	/// </summary>
	public static class BytesHelper
	{
		/// <summary>Inflates a zlib stream.</summary>
		public static byte[] Inflate(byte[] bytes)
		{
			return bytes.Decompress();
		}

		/// <summary>Deflates into a zlib stream.</summary>
		public static byte[] Deflate(byte[] bytes)
		{
			return bytes.Compress();
		}

		/// <summary>count bytes from start on; fewer where the array ends first.</summary>
		public static byte[] Slice(byte[] bytes, int start, int count)
		{
			return bytes.Skip(start).Take(count).ToArray();
		}

		/// <summary>Writes value over bytes[start..end) and returns bytes.</summary>
		public static byte[] Overwrite(byte[] bytes, byte[] value, int start, int end)
		{
			Array.Copy(value, 0, bytes, start, end - start);
			return bytes;
		}

		/// <summary>Hex text of the bytes.</summary>
		public static string ToHex(byte[] bytes)
		{
			return BitConverter.ToString(bytes).Replace("-", "");
		}

		/// <summary>Bytes of a hex text.</summary>
		public static byte[] FromHex(string hex)
		{
			return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
		}
	}
}
