/*
 * Copies checked parts of the source character selected in GridA onto the target selected in
 * Grid_B. btnClone_Click requires both selections and a Yes confirmation, then disables the form
 * and awaits CloneAsync on a worker thread. CloneAsync assigns the shared cloneDb client, then
 * runs the inventory, avatar, character-item, postal and dat steps one after another. The first
 * exception stops the remaining steps and is shown in a single message.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.CharacGrids;
using GMTool.UI.Dock.UserTool.ItemGrids;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.BackupsCharac {
    public partial class FormBackupsCharac : XtraForm {
        /// <summary>
        /// Either missing selection shows a message and starts nothing.
        /// </summary>
        private async void btnClone_Click(object sender, EventArgs e)
        {
            CharacAllData dataA = GridA.CheckData;
            CharacAllData dataB = Grid_B.CheckData;
            if (dataA == null)
            {
                AppCore.ShowMsg("", true, null);
            }
            else if (dataB == null)
            {
                AppCore.ShowMsg("", true, null);
            }
            else if (XtraMessageBox.Show("您确定要将：[" + dataA.charac_name + "] 的选中信息克隆到: [" + dataB.charac_name + "] ?", "GMTool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The form stays disabled with the progress panel visible until CloneAsync
                // completes, so a second clone cannot start meanwhile. ShowWaitMessage(null) then
                // clears the wait text.
                Enabled = false;
                ((Control)(object)progressPanel1).Visible = true;
                await Task.Run(new Func<Task>(CloneAsync));
                ((Control)(object)progressPanel1).Visible = false;
                Enabled = true;
                ShowWaitMessage(null);
            }
        }

        private async Task CloneAsync()
        {
            CharacAllData dataA = GridA.CheckData;
            CharacAllData dataB = Grid_B.CheckData;
            try
            {
                // cloneDb must be set before the steps run, because the inventory and postal steps
                // query through this field.
                cloneDb = AppCore.NowSql.Db(GMTool.Models.DnfSql.Enums.Database.taiwan_cain_2nd, null, true);
                // Character numbers are cast to uint for the step methods; ClonePostalAsync casts
                // them back to int for its queries.
                await Task.Run(() => CloneInventoryAsync((uint)dataA.charac_no, (uint)dataB.charac_no));
                // Only the avatar step's result decides whether the closing message appears; the
                // other results are discarded.
                bool avatars = await Task.Run(() => CloneAvatarItem((uint)dataA.charac_no, (uint)dataB.charac_no));
                await Task.Run(() => CloneChrcItem((uint)dataA.charac_no, (uint)dataB.charac_no));
                await Task.Run(() => ClonePostalAsync((uint)dataA.charac_no, (uint)dataB.charac_no));
                await Task.Run(() => CloneDat(dataA, dataB));
                if (avatars)
                    AppCore.ShowMsg("", false, null);
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg("克隆时发生错误：" + ex.Message, true, null);
            }
        }

        private async Task<bool> ClonePostalAsync(uint cidA, uint CidB)
        {
            int sourceCharacNo = (int)cidA;
            int targetCharacNo = (int)CidB;
            if (checkPostal.Checked)
            {
                ShowWaitMessage("正在克隆邮件....");
                SqlSugar.SqlSugarClient db = cloneDb;
                // Only mail the source received that is not deleted and carries neither the avatar
                // nor the creature flag is copied. The fetched rows are reused as the insert rows
                // after receive_charac_no is rewritten.
                List<PostalSend> postals = await db.Queryable<PostalSend>().Where((PostalSend a) => a.receive_charac_no == sourceCharacNo).Where((PostalSend a) => !a.delete_flag).Where((PostalSend a) => !a.avata_flag && !a.creature_flag)
                    .ToListAsync();
                if (postals != null)
                {
                    foreach (PostalSend item in postals)
                    {
                        item.receive_charac_no = targetCharacNo;
                    }
                    // The target's existing mail and letters are deleted before the insert, so the
                    // clone replaces them rather than merging.
                    await db.Deleteable<PostalSend>().Where((PostalSend a) => a.receive_charac_no == targetCharacNo).ExecuteCommandAsync();
                    await db.Deleteable<Letter>().Where((Letter a) => a.charac_no == targetCharacNo).ExecuteCommandAsync();
                    await db.Insertable(postals).ExecuteCommandAsync();
                    // Every letter of the source is copied with charac_no rewritten, independent
                    // of the filters used on the mail rows.
                    List<Letter> letters = await db.Queryable<Letter>().Where((Letter a) => a.charac_no == sourceCharacNo).ToListAsync();
                    if (letters != null)
                    {
                        foreach (Letter item2 in letters)
                        {
                            item2.charac_no = targetCharacNo;
                        }
                        await db.Insertable(letters).ExecuteCommandAsync();
                    }
                }
            }
            // Returns true whether or not the postal box was checked.
            return true;
        }
    }
}
