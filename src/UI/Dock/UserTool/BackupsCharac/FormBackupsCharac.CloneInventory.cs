/*
 * Holds the inventory step of a clone and the backup button handler. CloneInventoryAsync reads
 * both characters' Inventory rows through cloneDb, which CloneAsync assigns first. It copies only
 * the column groups whose boxes are checked onto the target row and writes that row back.
 * BtnBackups_Click disables the form while BackupAsync runs on a worker thread.
 */
using DevExpress.XtraGrid.Columns;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.CharacGrids;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.BackupsCharac
{
    public partial class FormBackupsCharac : DevExpress.XtraEditors.XtraForm
    {
        async Task<bool> CloneInventoryAsync(uint cidA, uint CidB)
        {
            ShowWaitMessage("正在克隆背包数据。。。");
            // The target row is edited in place and updated whole, so columns whose boxes are
            // unchecked keep the target's own values.
            var inventory = await this.cloneDb.Queryable<Inventory>().Where(a => a.charac_no == cidA).FirstAsync();
            var inventoryMy = await this.cloneDb.Queryable<Inventory>().Where(a => a.charac_no == CidB).FirstAsync();
            if (this.checkinventory.Checked)
            {
                // Capacity travels with the inventory contents so the copied items fit the slot
                // count they came from.
                inventoryMy.inventory = inventory.inventory;
                inventoryMy.inventory_capacity = inventory.inventory_capacity;
            }
            if (this.checkequipslot.Checked)
            {
                inventoryMy.equipslot = inventory.equipslot;
            }
            if (this.checkCreEqu.Checked)
            {
                inventoryMy.creature = inventory.creature;
                inventoryMy.creature_flag = inventory.creature_flag;
            }
            if (this.checkGold.Checked)
            {
                inventoryMy.money = inventory.money;
            }
            var updated = await this.cloneDb.Updateable<Inventory>(inventoryMy).ExecuteCommandAsync();
            // True only when exactly one row was updated.
            return updated == 1;
        }

        private async void BtnBackups_Click(object sender, EventArgs e)
        {
            // The checked list only decides whether to start; BackupAsync itself backs up
            // Grid_B.CheckData.
            List<CharacAllData> list = this.Grid_B.GetCheckedCharacs(false);
            if (list.Count == 0)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            ShowWaitMessage("备份中... 耐心等待...");
            this.Enabled = false;
            this.progressPanel1.Visible = true;
            await Task.Run(new Func<Task>(this.BackupAsync));
            this.progressPanel1.Visible = false;
            this.Enabled = true;
            ShowWaitMessage(null);
        }
    }
}
