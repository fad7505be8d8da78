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
		internal List<CharacAllData> characList;

		private object stateObject1;

		private object stateObject2;

		private object stateObject3;

		private IntPtr handle;

		private object components;

		private object xtraTabControl1;

		private object xtraTabPage1;

		private object groupControl3;

		private object TextSearchB;

		private object groupControl1;

		private object groupControl2;

		private object TextSearchA;

		private object labelControl1;

		private object labelControl2;

		private object progressPanel1;

		private object BtnBackups;

		private object BtnCloneCharac;

		private object groupControl4;

		private object checkPostal;

		private object checkGold;

		private object checkCre;

		private object checkedcargo;

		private object checkAvat;

		private object checkequipslot;

		private object checkinventory;

		private object xtraTabPage2;

		private object TextSearchC;

		private object Grid_B;

		private object GridA;

		private object characGridEx3;

		private object progressPanel3;

		private object checkCreEqu;

		private object barManager1;

		private object barDockControlTop;

		private object barDockControlBottom;

		private object barDockControlLeft;

		private object barDockControlRight;

		private object popupMenu1;

		private object BackCopyBackups;

		private object BarDeleteChecked;

		private object BarClearBackups;

		private object barButtonItem1;

		public FormBackupsCharac()
		{
			components = null;
			InitializeComponent();
			((ButtonEdit)TextSearchA).ButtonClick += c_ButtonClick;
			((Control)TextSearchA).KeyDown += c_KeyDown;
			((ButtonEdit)TextSearchB).ButtonClick += a;
			((Control)TextSearchB).KeyDown += TextSearchB_KeyDown;
			((Control)TextSearchC).KeyDown += TextSearchC_KeyDown;
			((ButtonEdit)TextSearchC).ButtonClick += TextSearchC_ButtonClick;
			((CharacGridEx)GridA).IsCharacBackups = true;
			((CharacGridEx)Grid_B).IsCharacBackups = true;
			((CharacGridEx)characGridEx3).IsCharacBackups = true;
		}

		private Task InitBackupTables()
		{
			if (characList != null)
			{
				BeginInvoke(new MethodInvoker(method_15));
			}
			try
			{
				SqlSugarClient val = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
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
				AppCore.smethod_0("创建所需数据表时发生错误 这将导致GMTool无法进行角色备份 请尝试重启GMTool\r\n\r\nErr:" + ex.Message, true, null);
				BeginInvoke(new MethodInvoker(method_16));
			}
			return Task.FromResult(true);
		}

		private void ShowWaitMessage(object msg)
		{
			ib iB = new ib();
			iB.aqh = this;
			iB.msg = (string)msg;
			if (string.IsNullOrEmpty(iB.msg))
			{
				iB.msg = "Please Wait";
			}
			BeginInvoke(new MethodInvoker(iB.method_0));
		}

		private T DeepCopy<T>(object obj)
		{
			return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
		}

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
				((CharacGridEx)characGridEx3).Grid.DataSource = null;
				AppCore.smethod_0("", false, null);
			}
			catch (Exception ex)
			{
				AppCore.smethod_0(ex.Message, true, null);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				((IDisposable)components).Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
