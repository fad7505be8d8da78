/*
 * Wraps the Win32 RegisterHotKey and UnregisterHotKey calls; KeyModifiers are flags combined with
 * OR, e.g. Ctrl | Shift gives 6, and failures set a last-error code.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GMTool.PublicClass
{
	internal class HotKey
	{
		[Flags]
		public enum KeyModifiers
		{
			None = 0,
			Alt = 1,
			Ctrl = 2,
			Shift = 4,
			WindowsKey = 8
		}

		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
	}
}
