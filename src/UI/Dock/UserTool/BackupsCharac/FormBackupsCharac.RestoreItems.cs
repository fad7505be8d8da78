/*
 * Restores a character from the backup database into the game database in three separate steps,
 * each gated by form checkboxes and reporting progress through wait messages. Avatar rows are
 * replaced wholesale, with the character's previous rows put back if any step fails. Storage
 * expansion and account cargo are overwritten with their backed-up rows. Selected inventory
 * columns are copied onto the character's inventory row. All steps share the restoreBackupDb and
 * restoreGameDb clients.
 */
using DevExpress.XtraBars;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using GMTool.Common;
using GMTool.Interface;
using GMTool.Models;
using GMTool.Models.CharacCreateInfo.Equ;
using GMTool.Models.CharacInven;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.DnfSql.taiwan_cain_2nd.view;
using GMTool.Models.DnfSql.taiwan_cain_2nd.view_new;
using GMTool.Models.Jsons.Item;
using GMTool.Properties;
using GMTool.UI.Dock.UserTool.BackupsCharac.DnfBackups;
using GMTool.UI.Dock.UserTool.BackupsServer;
using GMTool.UI.From;
using SqlSugar;
using SqlSugar.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.BackupsCharac
{
	public partial class FormBackupsCharac : XtraForm
	{
		//------------时装复制开始--------------------
		private async Task<bool> RestoreAvatarsAsync(uint cid, int fromId)
		{
			// With the box unticked, nothing is read or changed and true is returned.
			if (this.checkAvat.Checked)
			{
				this.ShowWaitMessage("正在克隆时装....");

				// Stays null until the character's current rows are read, so a failure before that
				// point leaves the table untouched in the catch.
				List<User_Items> own = null;
				try
				{
					var backupAvatars = await this.restoreBackupDb.Queryable<Backups_user_items>().Where((Backups_user_items a) => a.FromId == fromId).ToListAsync();
					// An empty backup list still passes this check, so the character's rows are
					// deleted and none are inserted.
					if (backupAvatars != null)
					{
						// The current rows are read before the delete so the catch has something
						// to put back.
						own = await this.restoreGameDb.Queryable<User_Items>().Where((User_Items a) => a.charac_no == cid).ToListAsync();
						await this.restoreGameDb.Deleteable<User_Items>().Where((User_Items a) => a.charac_no == cid).ExecuteCommandAsync();

						var num = 0;
						// num counts from 1, so the final message is computed from num equal to
						// count.
						var count = backupAvatars.Count;

						// Rows are inserted one at a time so progress can be reported after each;
						// a failure midway puts the character's own rows back in the catch below.
						foreach (var item in backupAvatars)
						{
							num++;
							await this.restoreGameDb.Insertable(DeepCopy<User_Items>(item)).ExecuteCommandAsync();
							this.ShowWaitMessage(string.Format("正在克隆时装 进度{0}%", AppCore.GetPercent(num, count)));
						}
						this.ShowWaitMessage(null);
					}
				}
				catch(Exception ex)
				{
					// The character's own rows are put back, the failure reported and false returned.
					if (own != null)
					{
						await this.restoreGameDb.Deleteable<User_Items>().Where((User_Items a) => a.charac_no == cid).ExecuteCommandAsync();
						await this.restoreGameDb.Insertable(own).ExecuteCommandAsync();
					}
					AppCore.ShowMsg("时装恢复失败！ 不同职业的时装是不能克隆的！\r\n\r\nErr:" + ex.Message, true, null);
					return false;
				}
			}
			return true;
		}
		//------------时装复制结束--------------------




		//------------仓库复制开始--------------------
		private async Task<bool> RestoreCargoAsync(object datA)
		{
			// Throws InvalidCastException when datA is not a BackUps_Data.
			var backupData = (BackUps_Data)datA;
			
			if (this.checkedcargo.Checked)
			{
				
				this.ShowWaitMessage("正在克隆仓库。。。");

				var expandBackup = await this.restoreBackupDb.Queryable<Backups_charac_inven_expand>().Where(a => a.FromId == backupData.FromId).FirstAsync();
				// FirstAsync yields null when the backup has no expansion row, and then the game
				// row is left as it is.
				if (expandBackup != null)
				{
					// Updateable only updates an existing row matched by key, so no row is created
					// when the game database lacks one.
					await this.restoreGameDb.Updateable(DeepCopy<charac_inven_expand>(expandBackup)).ExecuteCommandAsync();
				}
				this.ShowWaitMessage("正在克隆账号仓库。。。");
				// Account storage is written to the taiwan_cain database, not restoreGameDb, onto the
				// row of the backed-up account UID rather than by character number.
				SqlSugarClient accountDb = AppCore.NowSql.Db(GMTool.Models.DnfSql.Enums.Database.taiwan_cain, null, true);
				var cargoBackup = await this.restoreBackupDb.Queryable<Backups_account_cargo>().Where(a => a.FromId == backupData.FromId).FirstAsync();
				if (cargoBackup != null)
				{
					await accountDb.Updateable(DeepCopy<account_cargo>(cargoBackup)).ExecuteCommandAsync();
				}
			}
			// Returns true even when nothing was found to restore; exceptions are not caught and
			// reach the caller, with the expansion already written if the cargo step fails.
			return true;
		}

		//------------仓库复制结束--------------------



        //-------------恢复背包数据到角色------------------
        private async Task RestoreInventoryAsync(uint cid, int fromId)
		{
			this.ShowWaitMessage("正在克隆背包数据。。。");
			// The backup row is read regardless of the checkboxes because restoredFromId is taken
			// from it.
			var backup = await this.restoreBackupDb.Queryable<BackUps_Data>().Where(a => a.FromId == fromId).FirstAsync();
			var inventory = await this.restoreGameDb.Queryable<Inventory>().Where(a => a.charac_no == cid).FirstAsync();
			
			// Set on every call, even when no inventory box is ticked.
			this.restoredFromId = (IntPtr)backup.FromId;

			
			// Each ticked box copies only its own column group; unticked groups keep the values
			// just read from the character.
			if (this.checkinventory.Checked)
			{
				inventory.inventory = backup.inventory;
				inventory.inventory_capacity = backup.inventory_capacity;
			}
			if (this.checkequipslot.Checked)
			{
				inventory.equipslot = backup.equipslot;
			}
			if (this.checkCreEqu.Checked)
			{
				inventory.creature = backup.creature;
				inventory.creature_flag = backup.creature_flag;
			}
			if (this.checkGold.Checked)
			{
				inventory.money = backup.money;
			}
			// The whole entity is written back once, so unticked columns are rewritten with their
			// current values.
			await this.restoreGameDb.Updateable(inventory).ExecuteCommandAsync();
		}
		//-------------恢复背包数据到角色------------------

	}
}
