using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GMTool
{
	internal static class ExtendClass
	{
		/// <summary>
		/// DES with the key's first 8 bytes as key and IV; the result is Base64.
		/// </summary>
		public static string EncryptDES(string text, string key)
		{
			using (DES des = DES.Create())
			{
				byte[] keyBytes = Encoding.UTF8.GetBytes(key.PadRight(8).Substring(0, 8));
				byte[] data = Encoding.UTF8.GetBytes(text);
				using (ICryptoTransform transform = des.CreateEncryptor(keyBytes, keyBytes))
				{
					return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
				}
			}
		}

		public static string DecryptDES(string text, string key)
		{
			using (DES des = DES.Create())
			{
				byte[] keyBytes = Encoding.UTF8.GetBytes(key.PadRight(8).Substring(0, 8));
				byte[] data = Convert.FromBase64String(text);
				using (ICryptoTransform transform = des.CreateDecryptor(keyBytes, keyBytes))
				{
					return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
				}
			}
		}

		/// <summary>
		/// Binds a list (e.g. the search keyword history) to a look-up box: the items it offers, the fields
		/// shown and returned, the text when empty and whether the drop-down shows its column header.
		/// </summary>
		public static void BindLookUp(DevExpress.XtraEditors.LookUpEdit edit, object dataSource, string displayMember, string valueMember, string nullText, bool showHeader)
		{
			edit.Properties.DataSource = dataSource;
			edit.Properties.DisplayMember = displayMember;
			edit.Properties.ValueMember = valueMember;
			edit.Properties.NullText = nullText;
			edit.Properties.ShowHeader = showHeader;
		}

		/// <summary>
		/// Text that is not a whole number gives 0.
		/// </summary>
		public static long Tolongs(string text)
		{
			long.TryParse(text, out long result);
			return result;
		}
	}
}
