/*
 * Exposes shared application state to the rest of the program through static members: the
 * characters and users currently selected in the main window's dock grids, folder paths under the
 * application base directory, SQL connection data, the loaded game data and pack, and a web
 * service client. The message-box helpers run their dialogs through Control.Invoke on a form, so
 * they can be called from worker threads. Most members go through the static MainForm, which must
 * be assigned before ShowMain, ShowMsg, ShowStatus, ShowInfo or SetBusy is called. The selection
 * getters instead return null while MainForm or its DockUser is unset.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ConsoleHelper;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraVerticalGrid;
using GMTool.Controller;
using GMTool.SyrerioWeb;
using GMTool.Models;
using DockUser = GMTool.UI.Dock.UserTool.UserToolsEx;
using GMTool.Models.Conf;
using GMTool.Models.PvfConfClass;
using GMTool.Models.UI;
using GMTool.Models.Web;
using GMTool.Properties;
using GMTool.SiteConent;
using SyrerioTool;
using SyrerioTool.Controller;
using Miniblink;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PvfEdit.App.PvfHelp;
using PvfEdit.Controller;
using PvfEdit.Properties;
using PvfEdit.SiteConent;
using PvfEdit.UI;
using SqlSugar;
using zlib;

namespace GMTool
{
	internal class AppCore
	{
		public AppCore()
		{
		}

		/// <summary>
		/// Single selected character from the character grid, or null when the main window or its
		/// dock panel does not exist yet.
		/// </summary>
		internal static CharacAllData CharacCheckData
		{
			get
			{
                CharacAllData characAllData;
                if (MainForm == null)
                {
                    characAllData = null;
                }
                else
                {
                    DockUser dockUser = MainForm.DockUser;
                    characAllData = ((dockUser != null) ? dockUser.characGridEx1.CheckData : null);
                }
                return characAllData;
            }
		}

		/// <summary>
		/// All checked characters from the character grid. It is null, not an empty list, when the
		/// main window or dock panel is missing.
		/// </summary>
		internal static List<CharacAllData> CharacCheckDatas
		{
			get
			{
                List<CharacAllData> result;
                if (MainForm == null)
                {
                    result = null;
                }
                else
                {
                    DockUser dockUser = MainForm.DockUser;
                    result = ((dockUser != null) ? dockUser.characGridEx1.GetCheckedCharacs(false) : null);
                }
                return result;
            }
		}

		/// <summary>
		/// Single selected account from the user grid, with the same null handling as
		/// CharacCheckData.
		/// </summary>
		internal static SearchUserData UserCheckData
		{
			get
			{
                SearchUserData searchUserData;
                if (MainForm == null)
                {
                    searchUserData = null;
                }
                else
                {
                    DockUser dockUser = MainForm.DockUser;
                    searchUserData = ((dockUser != null) ? dockUser.gridUserEx1.CheckData : null);
                }
                return searchUserData;
            }
		}

		internal static List<SearchUserData> UserCheckDatas
		{
			get
			{
                List<SearchUserData> result;
                if (MainForm == null)
                {
                    result = null;
                }
                else
                {
                    DockUser dockUser = MainForm.DockUser;
                    result = ((dockUser != null) ? dockUser.gridUserEx1.CheckAllDatas : null);
                }
                return result;
            }
		}

		internal static string RootPath
		{
			get
			{
				return AppDomain.CurrentDomain.BaseDirectory;
			}
		}

		internal static EditConfiger Setting { get; set; }
		/// <summary>
		/// Each read rebuilds the path under the base directory and runs CheckDir on it before
		/// returning.
		/// </summary>
		internal static string ConfPath
		{
			get
			{
				string text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conf\\Sqlite");
				text.CheckDir();
				return text;
			}
		}
		
		internal static string CdkeyRootPath
		{
			get
			{
				string text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conf\\Cdkeys");
				text.CheckDir();
				return text;
			}
		}

		internal static void ShowMain(bool isShow)
		{
			MainForm.ShowMain(isShow);
		}

		internal static Dictionary<string, SqlUserData> SqlUserData { get; set; }

		internal static SqlUserData NowSql { get; set; }

		/// <summary>
		/// Invoke blocks until the dialog closes. When form is null, the main window's thread is
		/// used and the box gets no owner form.
		/// </summary>
		internal static void ShowMsg(string msg, bool Error = false, Form form = null)
		{
			if (form == null)
			{
				MainForm.Invoke(new MethodInvoker(delegate ()
				{
					XtraMessageBox.Show(form, msg, "GMTool", MessageBoxButtons.OK, Error ? MessageBoxIcon.Hand : MessageBoxIcon.Asterisk);
				}));
				return;
			}
			form.Invoke(new MethodInvoker(delegate ()
			{
				XtraMessageBox.Show(form, msg, "GMTool", MessageBoxButtons.OK, Error ? MessageBoxIcon.Hand : MessageBoxIcon.Asterisk);
			}));
		}

		/// <summary>
		/// With isShowMsgErr set, the error box is shown and dismissed before the status bar text
		/// changes.
		/// </summary>
		internal static void ShowStatus(string msg, bool isShowMsgErr = false, Form form = null)
		{
			if (isShowMsgErr)
			{
				ShowMsg(msg, true, form);
			}
			MainForm.SetStatusText(msg);
		}

		/// <summary>
		/// Invoke is synchronous, so result already holds the user's Yes or No when it is returned.
		/// </summary>
		internal static DialogResult ShowInfo(string msg, Form form = null)
		{
			DialogResult result = DialogResult.No;
			if (form == null)
			{
				MainForm.Invoke(new MethodInvoker(delegate ()
				{
					result = XtraMessageBox.Show(form, msg, "GMTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}));
			}
			else
			{
				form.Invoke(new MethodInvoker(delegate ()
				{
					result = XtraMessageBox.Show(form, msg, "GMTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}));
			}
			return result;
		}

		/// <summary>
		/// Integer percentage, truncated toward zero. For example, 37 of 200 gives 3700 / 200 = 18.
		/// The checked multiply throws OverflowException for large nValue, and nMaxValue of 0
		/// throws DivideByZeroException.
		/// </summary>
		internal static int GetPercent(int nValue, int nMaxValue)
		{
			return checked(nValue * 100) / nMaxValue;
		}

		/// <summary>
		/// Converts between shapes by serializing obj to JSON and deserializing it as T, so members
		/// are matched by their JSON names.
		/// </summary>
		internal static T JsonToClass<T>(object obj)
		{
			return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
		}

		/// <summary>
		/// Busy indicator: puts the main window's buttons into their loading state.
		/// </summary>
		internal static void SetBusy(bool isStart = true)
		{
			MainForm.SetButtonLoadingState(isStart);
		}

		internal static bool IsTaiWanPublic { get; } = false;

		internal static string KeyText = "YOUR_KEY_16CHARS";

		internal static NewTools MainForm;

		internal static GameData CurrentGameData;

		private static IntPtr WindowHandle = IntPtr.Zero;

		/// <summary>
		/// A single client instance is created at type initialization and shared by all callers.
		/// </summary>
		internal static GMToolServiceSoapClient ServiceClient = new GMToolServiceSoapClient();
		internal static PvfPack CurrentPvfPack;
	}
}
