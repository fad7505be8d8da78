/*
 * Copies parts of one character's data onto another, each step gated by its checkbox. Pet and
 * avatar rows are read from cloneDb for the source character and renumbered to the target in
 * memory. They then replace the target's rows after a delete; the avatar step inserts row by row
 * with progress and restores on error. CloneDat moves the source's inventory-expansion row and,
 * only when that exists, the source account's cargo row in taiwan_cain to the target. Each method
 * returns true when its checkbox is off.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Tools.HTTP;
using GMTool.UI.Dock.AccountInfoTab;
using GMTool.UI.Extend;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GMTool.Models.UI;
using GMTool.UI.Components;
using GMTool.Tools.DnfServerTool;

namespace GMTool.UI.Dock.UserTool.BackupsCharac
{
    public partial class FormBackupsCharac : XtraForm
    {
        /// <summary>
        /// Errors from these queries are not caught here and reach the caller.
        /// </summary>
        async Task<bool> CloneChrcItem(uint cidA, uint CidB)
        {
            if (checkCre.Checked)
            {
                ShowWaitMessage("正在克隆宠物....");
                SqlSugarClient o_db = cloneDb;
                List<Creature_Items> item = await o_db.Queryable<Creature_Items>().Where(a => a.charac_no == cidA).ToListAsync();
                if (item != null)
                {
                    foreach (var it in item)
                    {
                        it.charac_no = (int)CidB;
                    }
                    // The source rows are already held in memory before this delete, so they are
                    // still reinserted even when cidA equals CidB.
                    await o_db.Deleteable<Creature_Items>().Where(a => ((a.charac_no == CidB))).ExecuteCommandAsync();
                    // All rows go in as one bulk insert, unlike the avatar clone, which inserts
                    // them one at a time.
                    await o_db.Insertable(item).ExecuteCommandAsync();//继续添加
                }
                o_db = null; item = null;
            }
            return true;
        }
        /// <summary>
        /// Failures are caught and shown; the target's own rows are then put back and false is returned.
        /// </summary>
        async Task<bool> CloneAvatarItem(uint cidA, uint CidB)
        {
            if (checkAvat.Checked)
            {
                ShowWaitMessage("正在克隆时装....");
                SqlSugarClient o_db = cloneDb;
                List<User_Items> own = null;
                try
                {
                    var ite = await o_db.Queryable<User_Items>().Where(a => a.charac_no == cidA).ToListAsync();
                    if (ite != null)
                    {
                        foreach (var it in ite)
                        {
                            it.charac_no = (int)CidB;
                        }
                        // Rows are inserted one at a time after this delete. A failure partway
                        // puts the target's own rows back in the catch below.
                        own = await o_db.Queryable<User_Items>().Where(a => a.charac_no == CidB).ToListAsync();
                        await o_db.Deleteable<User_Items>().Where(a => ((a.charac_no == CidB))).ExecuteCommandAsync();
                        int count = 0, total = ite.Count;

                        // count runs from 1 to total, so the progress text is updated once after
                        // each inserted row.
                        foreach (var it in ite)
                        {
                            count++;
                            await o_db.Insertable(it).ExecuteCommandAsync();
                            ShowWaitMessage($"正在克隆时装 进度{AppCore.GetPercent(count, total)}%");
                        }
                        ShowWaitMessage(null);
                    }
                    ite = null;
                }
                catch (Exception e)
                {
                    // own is still null when the failure came before the target's rows were read,
                    // so nothing was deleted and nothing is restored. Otherwise, any rows already
                    // inserted for CidB are cleared before the saved rows go back. An exception
                    // during this restore leaves the catch without the message.
                    if (own != null)
                    {
                        await o_db.Deleteable<User_Items>().Where(a => ((a.charac_no == CidB))).ExecuteCommandAsync();
                        await o_db.Insertable(own).ExecuteCommandAsync();
                    }
                    AppCore.ShowMsg($@"时装克隆失败！ 不同职业的时装是不能克隆的！

Err:" + e.Message, true);
                    return false;
                }
                o_db = null;
            }
            return true;
        }
        async Task<bool> CloneDat(object datA, object datB)
        {
            // Both arguments must be CharacAllData; any other type throws at these casts.
            CharacAllData dataA = (CharacAllData)datA;
            CharacAllData dataB = (CharacAllData)datB;
            if (checkedcargo.Checked)
            {
                ShowWaitMessage("正在克隆仓库。。。");
                SqlSugarClient o_db = cloneDb;
                // Only the first inventory-expansion row of the source is taken. Its charac_no is
                // changed in memory and written back through Updateable.
                charac_inven_expand c = await o_db.Queryable<charac_inven_expand>().Where(a => a.charac_no == dataA.charac_no).FirstAsync();
                if (c != null)
                {
                    c.charac_no = dataB.charac_no;
                    await o_db.Updateable(c).ExecuteCommandAsync();
                    // The account cargo step is nested inside the inventory-row check, so a source
                    // with no charac_inven_expand row skips it too.
                    ShowWaitMessage("正在克隆账号仓库。。。");
                    // Account cargo lives in taiwan_cain, reached through a separate client from
                    // cloneDb.
                    SqlSugarClient o_db2 = AppCore.NowSql.Db(GMTool.Models.DnfSql.Enums.Database.taiwan_cain);
                    // account_cargo.m_id is the account UID: the source account's row is written to the target's.
                    account_cargo ac = await o_db2.Queryable<account_cargo>().Where(a => a.m_id == (long)dataA.UID).FirstAsync();
                    if (ac != null)
                    {
                        ac.m_id = dataB.UID;
                        await o_db2.Updateable(ac).ExecuteCommandAsync();
                    }
                    o_db = null; c = null; o_db2 = null; ac = null;
                }
            }
            // true is returned whether or not any row was found or moved.
            return true;
        }
    }
}
