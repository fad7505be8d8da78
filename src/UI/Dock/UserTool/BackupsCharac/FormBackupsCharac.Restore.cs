/*
 * Deletes a stored character backup, or restores one into the game database, for the row checked
 * in characGridEx3. Deleting removes the BackUps_Data header from gmtool_2021. Only if exactly one
 * header row went away does it remove that backup's child rows from six backup tables, all matched
 * by FromId, and then drop the grid row. Restoring runs on a worker thread. It first stores the
 * game and backup connections in the restoreGameDb and restoreBackupDb fields, which the
 * Restore*Async helpers share, and then restores inventory, cargo, avatars, creatures and postal
 * in that fixed order.
 */
using System;
using System.Threading.Tasks;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SqlSugar;
using GMTool.Helpers;
using GMTool.Helpers.BLL;
using GMTool.Helpers.BLL.DBHelper;
using GMTool.Helpers.Common;
using GMTool.Helpers.DBUtility;
using GMTool.Models.App;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.UI.Dock.UserTool.CharacGrids;

namespace GMTool.UI.Dock.UserTool.BackupsCharac
{
	public partial class FormBackupsCharac : XtraForm
	{
		private async void BarDeleteChecked_ItemClick(object sender, ItemClickEventArgs e)
		{
			AppCore.SetBusy(true);
			try
			{
				BackUps_Data data = this.characGridEx3.BackupsCheckData;
				if (data == null)
				{
					AppCore.ShowMsg("", true, null);
					// The early return skips the SetBusy(false) at the end, so the busy state is
					// cleared here as well.
					AppCore.SetBusy(false);
					return;
				}
				SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
				int deleted = await db.Deleteable<BackUps_Data>(data).ExecuteCommandAsync();
				// A result of 0 means the header row was not found, and then no child rows are
				// touched.
				if (deleted == 1)
				{
					// Every backup table links to its header through FromId, so one FromId clears
					// the whole backup set.
					await db.Deleteable<Backups_account_cargo>().Where(a => a.FromId == data.FromId).ExecuteCommandAsync();
					await db.Deleteable<Backups_charac_inven_expand>().Where(a => a.FromId == data.FromId).ExecuteCommandAsync();
					await db.Deleteable<Backups_creature_items>().Where(a => a.FromId == data.FromId).ExecuteCommandAsync();
					await db.Deleteable<Backups_Letter>().Where(a => a.FromId == data.FromId).ExecuteCommandAsync();
					await db.Deleteable<Backups_Postal>().Where(a => a.FromId == data.FromId).ExecuteCommandAsync();
					await db.Deleteable<Backups_user_items>().Where(a => a.FromId == data.FromId).ExecuteCommandAsync();
					this.characGridEx3.DeleteFocusRow();
				}
				else
				{
					AppCore.ShowMsg("", true, null);
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true, null);
			}
			// Also reached after an exception, because the catch only shows the message and does
			// not rethrow.
			AppCore.SetBusy(false);
		}

		private async void BackCopyBackups_ItemClick(object sender, ItemClickEventArgs e)
		{
			BackUps_Data data = this.characGridEx3.BackupsCheckData;
			if (data == null)
			{
				AppCore.ShowMsg("", true, null);
				return;
			}
			// The form is disabled so that a second restore cannot start while this one is still
			// running.
			this.Enabled = false;
			AppCore.SetBusy(true);
			// RestoreBackupsAsync catches its own exceptions, so the busy flag and Enabled are
			// always reset afterwards.
			await Task.Run(() => this.RestoreBackupsAsync());
			AppCore.SetBusy(false);
			this.Enabled = true;
		}

		private async Task RestoreBackupsAsync()
		{
			try
			{
				BackUps_Data charData = this.characGridEx3.BackupsCheckData;
				// Both connections must be assigned before any Restore*Async call, because those
				// helpers read them from these fields.
				this.restoreGameDb = AppCore.NowSql.Db(Database.taiwan_cain_2nd, null, true);
				this.restoreBackupDb = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
				await Task.Run(() => this.RestoreInventoryAsync((uint)charData.charac_no, charData.FromId));
				await this.RestoreCargoAsync(charData);
				bool avatars = await this.RestoreAvatarsAsync((uint)charData.charac_no, charData.FromId);
				await this.RestoreCreaturesAsync((uint)charData.charac_no, charData.FromId);
				await this.RestorePostalAsync((uint)charData.charac_no, charData.FromId);
				// The success message depends only on the avatar step returning true. Failures in
				// the other steps reach the catch instead.
				if (avatars)
					AppCore.ShowMsg("", false, null);
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg("恢复失败：" + ex.Message, false, null);
			}
		}
	}
}
