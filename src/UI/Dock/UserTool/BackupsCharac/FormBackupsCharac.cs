/*
 * Manages character backups kept in the gmtool_2021 database, with three backup-aware character
 * grids and search boxes wired up in the constructor. InitBackupTables makes sure the seven backup
 * tables exist and queues UI updates through BeginInvoke, so it can run off the UI thread. Other
 * handlers let the user empty every backup table, update the progress caption from any thread, or
 * clone objects through a JSON round trip. The SqlSugar client fields hold the game and backup
 * connections used by clone and restore operations.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_billing;
using GMTool.Models.UI;
using GMTool.Models.UI.Filter;
using GMTool.UI.Dock.UserTool.CharacGrids;
using GMTool.UI.Dock.UserTool.Relics;
using Newtonsoft.Json;
using SqlSugar;

namespace GMTool.UI.Dock.UserTool.BackupsCharac
{
	public partial class FormBackupsCharac : XtraForm
	{
		/// <summary>
		/// When this is non-null at the start of InitBackupTables, ShowCharacList is queued on the
		/// UI thread before the tables are checked.
		/// </summary>
		internal List<CharacAllData> characList;

		/// <summary>Game database (taiwan_cain_2nd) of the running clone.</summary>
		private SqlSugarClient cloneDb;

		/// <summary>Game database (taiwan_cain_2nd) of the running restore.</summary>
		private SqlSugarClient restoreGameDb;

		/// <summary>Backup database (gmtool_2021) of the running restore.</summary>
		private SqlSugarClient restoreBackupDb;

		private IntPtr restoredFromId;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;

		private GroupControl groupControl3;

		private ButtonEdit TextSearchB;

		private GroupControl groupControl1;

		private GroupControl groupControl2;

		private ButtonEdit TextSearchA;

		private LabelControl labelControl1;

		private LabelControl labelControl2;

		private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;

		private SimpleButton BtnBackups;

		private SimpleButton BtnCloneCharac;

		private GroupControl groupControl4;

		private CheckEdit checkPostal;

		private CheckEdit checkGold;

		private CheckEdit checkCre;

		private CheckEdit checkedcargo;

		private CheckEdit checkAvat;

		private CheckEdit checkequipslot;

		private CheckEdit checkinventory;

		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;

		private ButtonEdit TextSearchC;

		private CharacGridEx Grid_B;

		private CharacGridEx GridA;

		private CharacGridEx characGridEx3;

		private DevExpress.XtraWaitForm.ProgressPanel progressPanel3;

		private CheckEdit checkCreEqu;

		private BarManager barManager1;

		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		private PopupMenu popupMenu1;

		private BarButtonItem BackCopyBackups;

		private BarButtonItem BarDeleteChecked;

		private BarButtonItem BarClearBackups;

		/// <summary>
		/// Handlers are attached after InitializeComponent because the search boxes and grids are
		/// only created there. All three grids are flagged as backup grids.
		/// </summary>
		public FormBackupsCharac()
		{
			components = null;
			InitializeComponent();
			TextSearchA.ButtonClick += TextSearchA_ButtonClick;
			TextSearchA.KeyDown += TextSearchA_KeyDown;
			TextSearchB.ButtonClick += TextSearchB_ButtonClick;
			TextSearchB.KeyDown += TextSearchB_KeyDown;
			TextSearchC.KeyDown += TextSearchC_KeyDown;
			TextSearchC.ButtonClick += TextSearchC_ButtonClick;
			GridA.IsCharacBackups = true;
			Grid_B.IsCharacBackups = true;
			characGridEx3.IsCharacBackups = true;
		}

		/// <summary>
		/// Runs synchronously despite returning a Task, and the result is always true, even when
		/// table creation fails. UI work goes through BeginInvoke, which requires the form's handle
		/// to exist.
		/// </summary>
		private Task InitBackupTables()
		{
			if (characList != null)
			{
				BeginInvoke(new MethodInvoker(ShowCharacList));
			}
			try
			{
				SqlSugarClient val = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
				// Each call creates the table for one entity type with a default string length of
				// 200. If one call throws, the remaining types are skipped and the catch runs.
				val.CodeFirst.SetStringDefaultLength(200).InitTables(new Type[1] { typeof(Backups_charac_inven_expand) });
				val.CodeFirst.SetStringDefaultLength(200).InitTables(new Type[1] { typeof(Backups_account_cargo) });
				val.CodeFirst.SetStringDefaultLength(200).InitTables(new Type[1] { typeof(Backups_user_items) });
				val.CodeFirst.SetStringDefaultLength(200).InitTables(new Type[1] { typeof(Backups_creature_items) });
				val.CodeFirst.SetStringDefaultLength(200).InitTables(new Type[1] { typeof(Backups_Postal) });
				val.CodeFirst.SetStringDefaultLength(200).InitTables(new Type[1] { typeof(Backups_Letter) });
				val.CodeFirst.SetStringDefaultLength(200).InitTables(new Type[1] { typeof(BackUps_Data) });
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg("创建所需数据表时发生错误 这将导致GMTool无法进行角色备份 请尝试重启GMTool\r\n\r\nErr:" + ex.Message, true, null);
				// Disabling is queued on the UI thread because this method may run on a worker
				// thread.
				BeginInvoke(new MethodInvoker(DisableBackup));
			}
			return Task.FromResult(true);
		}

		/// <summary>
		/// The object parameter is cast to string, so a non-string argument throws
		/// InvalidCastException. A null or empty value falls back to "Please Wait", and the caption
		/// is set on the UI thread.
		/// </summary>
		private void ShowWaitMessage(object msg)
		{
			string text = (string)msg;
			if (string.IsNullOrEmpty(text))
			{
				text = "Please Wait";
			}
			BeginInvoke((MethodInvoker)delegate
			{
				progressPanel1.Caption = text;
			});
		}

		private T DeepCopy<T>(object obj)
		{
			// Only the members that Newtonsoft serializes survive the copy. T may differ from
			// obj's type, in which case properties are matched by name.
			return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
		}

		/// <summary>
		/// Truncates the seven backup tables one at a time without a transaction. If a later
		/// truncate throws, the earlier tables stay emptied, the grid is not cleared, and the error
		/// message is shown.
		/// </summary>
		private void BarClearBackups_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				SqlSugarClient val = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
				val.DbMaintenance.TruncateTable("Backups_account_cargo");
				val.DbMaintenance.TruncateTable("Backups_charac_inven_expand");
				val.DbMaintenance.TruncateTable("Backups_creature_items");
				val.DbMaintenance.TruncateTable("BackUps_Data");
				val.DbMaintenance.TruncateTable("Backups_Letter");
				val.DbMaintenance.TruncateTable("Backups_Postal");
				val.DbMaintenance.TruncateTable("Backups_user_items");
				characGridEx3.Grid.DataSource = null;
				AppCore.ShowMsg("", false, null);
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true, null);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on explicit disposal, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
