/*
 * String, time, byte and file helpers. Text moves between the game's latin1 columns and GBK
 * through the paired Latin1 and Gbk encodings, and CodeSql sets the session charset those columns
 * are read with. Compress and Decompress put raw deflate data into and out of zlib framing, and
 * ChinaNum formats amounts in Chinese units. The two encodings are the only state the methods
 * share.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using SqlSugar;

namespace GMTool
{
	internal static class StrHelper
	{
		private static readonly Encoding Latin1 = Encoding.GetEncoding(1252);

		private static readonly Encoding Gbk = Encoding.GetEncoding(936);

		/// <summary>
		/// The game stores GBK text in latin1 columns: the latin1 string's bytes are GBK.
		/// </summary>
		public static string Latin1ToGbkNew(this string text)
		{
			// Re-reads the string's 1252 bytes as GBK, so two latin1 chars that hold one GBK byte
			// pair become one Chinese char.
			return text == null ? null : Gbk.GetString(Latin1.GetBytes(text));
		}

		public static string GbkToLatin1New(this string text)
		{
			// The inverse turns the text's GBK bytes into 1252 chars, the form those columns hold.
			return text == null ? null : Latin1.GetString(Gbk.GetBytes(text));
		}

		public static string GetMD5(string text)
		{
			using (MD5 md5 = MD5.Create())
			{
				byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
				// Lowercase hex, two digits per byte, giving 32 characters.
				return string.Concat(hash.Select(b => b.ToString("x2")));
			}
		}

		/// <summary>
		/// Switches the session to latin1, the charset of the game's text columns.
		/// </summary>
		public static void CodeSql(SqlSugarClient db)
		{
			db.Ado.ExecuteCommand("set names latin1");
		}

		public static void CheckDir(this string path)
		{
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
		}

		/// <summary>
		/// Copies the text to the clipboard.
		/// </summary>
		public static void CopyToClipboard(string text)
		{
			// An empty string is replaced with a space because Clipboard.SetText rejects null or
			// empty text.
			Clipboard.SetText(string.IsNullOrEmpty(text) ? " " : text);
		}

		/// <summary>
		/// Unix time in seconds.
		/// </summary>
		public static long TimeToLong(DateTime time)
		{
			// Local times are shifted to UTC first, and the cast drops fractional seconds.
			return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
		}

		public static DateTime UnixTimeToDateTime(string unixTime)
		{
			return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(UtilConvert.ObjToInt(unixTime)).ToLocalTime();
		}

		public static string TimeSStoDay(string seconds)
		{
			TimeSpan span = TimeSpan.FromSeconds(UtilConvert.ObjToInt(seconds));
			// TotalDays keeps days past a month. For example, 90061 gives 1天1小时1分1秒.
			return $"{(int)span.TotalDays}天{span.Hours}小时{span.Minutes}分{span.Seconds}秒";
		}

		public static string GetDay()
		{
			return DateTime.Now.ToString("yyyy-MM-dd");
		}

		public static string GetTime()
		{
			return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		}

		public static string GetTimeAddNumber(string time, int days)
		{
			return Convert.ToDateTime(time).AddDays(days).ToString("yyyy-MM-dd HH:mm:ss");
		}

		/// <summary>
		/// Deep copy through JSON.
		/// </summary>
		public static List<T> List_Clone<T>(List<T> list)
		{
			return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(list));
		}

		public static List<T> RandomSortList<T>(List<T> list)
		{
			Random random = new Random();
			// OrderBy takes one random key per element and returns a shuffled copy, leaving the
			// input list unchanged.
			return list.OrderBy(it => random.Next()).ToList();
		}

		/// <summary>
		/// Cuts the bytes into pieces of size; the last piece may be shorter.
		/// </summary>
		public static List<byte[]> SplitAry(byte[] bytes, int size)
		{
			List<byte[]> list = new List<byte[]>();
			// For example, 10 bytes with size 4 give pieces of 4, 4 and 2, and empty input gives
			// an empty list.
			for (int i = 0; i < bytes.Length; i += size)
			{
				list.Add(bytes.Skip(i).Take(size).ToArray());
			}
			return list;
		}

		public static void OpenFolder(string path)
		{
			try
			{
				Process.Start(path);
			}
			catch (Exception)
			{
				// If the shell can't open the path, the path is shown instead.
				AppCore.ShowMsg(path);
			}
		}

		public static void OpenFolderAndSelectFile(string file)
		{
			OpenFolder(Path.GetDirectoryName(file));
		}

		/// <summary>
		/// zlib stream: 2-byte header, deflate data, Adler-32 of the input.
		/// </summary>
		public static byte[] Compress(this byte[] data)
		{
			using (MemoryStream output = new MemoryStream())
			{
				// 0x78 0x9C is the zlib header for default compression. leaveOpen true keeps
				// output usable after the deflate stream closes and flushes.
				output.WriteByte(0x78);
				output.WriteByte(0x9C);
				using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
				{
					deflate.Write(data, 0, data.Length);
				}
				// Adler-32 keeps both sums modulo 65521 and is written high byte first, so empty
				// input gives 00 00 00 01.
				uint a = 1, b = 0;
				foreach (byte x in data)
				{
					a = (a + x) % 65521;
					b = (b + a) % 65521;
				}
				uint adler = (b << 16) | a;
				output.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
				return output.ToArray();
			}
		}

		public static byte[] Decompress(this byte[] data)
		{
			// Skipping the 2-byte header leaves raw deflate data for DeflateStream.
			using (MemoryStream input = new MemoryStream(data, 2, data.Length - 2))
			using (DeflateStream inflate = new DeflateStream(input, CompressionMode.Decompress))
			using (MemoryStream output = new MemoryStream())
			{
				inflate.CopyTo(output);
				return output.ToArray();
			}
		}

		internal static class ChinaNum
		{
			/// <summary>
			/// Writes an amount with the units 亿 and 万, e.g. 123456789 as 1亿2345万6789.
			/// </summary>
			public static string ToRMB(long money)
			{
				// For example, 123456789 gives yi 1, wan 2345 and rest 6789. Zero parts are
				// dropped with no placeholder, so 100000001 gives 1亿1.
				long yi = money / 100000000, wan = money / 10000 % 10000, rest = money % 10000;
				string text = (yi > 0 ? yi + "亿" : "") + (wan > 0 ? wan + "万" : "") + (rest > 0 ? rest.ToString() : "");
				// Zero and negative amounts give 0.
				return text.Length == 0 ? "0" : text;
			}
		}
	}
}
