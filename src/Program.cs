/*
 * Starts the WinForms app: it creates and initialises AppCore.Setting and ConfCommon before
 * NewTools is constructed, stores the window in AppCore.MainForm, and runs it until it closes.
 */
using System;
using System.Windows.Forms;
using GMTool.Models;
using PvfEdit.App.PvfHelp;

namespace GMTool
{
	internal static class Program
	{
		/// <summary>
		/// The larger program's hook; nothing here sets it.
		/// </summary>
		internal static IDnfWorldPower CurrentDnfWorldPower;

		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			// This must run before any window is created, or WinForms throws.
			Application.SetCompatibleTextRenderingDefault(false);
			AppCore.Setting = new EditConfiger();
			AppCore.Setting.Init(false);
			ConfCommon.Init();
			AppCore.MainForm = new NewTools();
			Application.Run(AppCore.MainForm);
		}
	}
}
