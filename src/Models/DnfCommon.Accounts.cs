/*
 * Account administration against the game databases: saving tool settings, muting and unmuting
 * accounts through punishment rows, granting and revoking GM rows, and changing character limits.
 * Each method gets a database handle for one schema from AppCore.NowSql and runs SqlSugar queries
 * or raw SQL. The settings and mute paths switch the session to latin1 before writing. Success is
 * read from affected-row counts.
 */
using GMTool.Models.DnfSql.d_taiwan;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_login;
using GMTool.UI.Dock.UserTool.Panels.Pun;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.Models
{
    internal partial class DnfCommon
    {
        /// <summary>
        /// 保存Gmtool设置
        /// </summary>
        /// <returns></returns>
        internal async Task<bool> SaveGmtoolSetting()
        {
            //清空GMTOOL_SETTING表
            var db = AppCore.NowSql.Db(Database.gmtool_2021);
            // The table is emptied first so it holds only the current settings, and success then
            // means exactly one row was inserted.
            db.DbMaintenance.TruncateTable("gmtool_setting");
            // Sets the session character set before the insert, so the text is written as latin1.
            await db.Ado.ExecuteCommandAsync("set names latin1");
            //将当前Gmtool设置信息提交至Setting表
            int num = await db.Insertable(AppCore.CurrentGameData.GmtoolSet).ExecuteCommandAsync();
            return num == 1;
        }
        /// <summary>
        /// 禁言 (推荐)
        /// </summary>
        /// <param name="uids"></param>
        /// <param name="showSelectCaptionForm"></param>
        /// <returns> 成功数量 </returns>
        internal async Task<int> MuteAccounts(List<int> uids, bool showSelectCaptionForm = true)
        {
            // When no dialog is shown this placeholder becomes the reason, and it still passes
            // through GbkToLatin1New.
            string caption = "-1";
            if (showSelectCaptionForm)
            {
                FormSelectPunText formSelectPunText = new FormSelectPunText();
                formSelectPunText.StartPosition = FormStartPosition.CenterParent;
                if (formSelectPunText.ShowDialog() != DialogResult.OK)
                {
                    // Cancelling returns -1, which a caller can tell apart from 0 new mutes.
                    return -1;
                }
                caption = formSelectPunText.PunText;
            }
            var db = AppCore.NowSql.Db(Database.d_taiwan);
            await db.Ado.ExecuteCommandAsync("set names latin1");
            List<member_punish_info> list = new List<member_punish_info>();
            foreach (int uid in uids)
            {
                // Accounts that already have any punishment row are skipped, so they are not
                // counted in the result.
                if (!await db.Queryable<member_punish_info>().AnyAsync((member_punish_info a) => a.m_id == uid))
                {
                    // The end time is 9999 days from now.
                    list.Add(new member_punish_info
                    {
                        m_id = uid,
                        admin_id = "GMTool",
                        reason = caption.GbkToLatin1New(),
                        apply_flag = 2,
                        end_time = DateTime.Now.AddDays(9999.0),
                        occ_time = DateTime.Now,
                        punish_type = 1,
                        punish_value = 101,
                        start_time = DateTime.Now
                    });
                }
            }
            if (list.Count != 0)
            {
                return await db.Insertable(list).ExecuteCommandAsync();
            }
            // Reached when every account was already punished or uids was empty.
            return 0;
        }

        internal async Task<int> UnmuteAccounts(List<int> uids)
        {
            // Deletes the matching rows in one statement and returns how many were removed, which
            // can be fewer than uids.Count.
            return await AppCore.NowSql.Db(Database.d_taiwan).Deleteable<member_punish_info>().In(uids)
                .ExecuteCommandAsync();
        }
        /// <summary>
        /// (推荐)
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        internal async Task<bool> AddGmAccount(int uid)
        {
            var db = AppCore.NowSql.Db(Database.taiwan_login);
            // An existing GM row counts as success and its level is left unchanged.
            if (!await db.Queryable<gm_manifest>().AnyAsync((gm_manifest a) => a.m_id == uid))
            {
                if (await db.Insertable(new gm_manifest
                {
                    m_id = uid,
                    level = 7
                }).ExecuteCommandAsync() != 1)
                {
                    return false;
                }
            }
            return true;
        }

        internal async Task<bool> RemoveGmAccount(int uid)
        {
            var db = AppCore.NowSql.Db(Database.taiwan_login);
            // Returns false when the account had no GM row.
            return await db.Deleteable<gm_manifest>().Where((gm_manifest a) => a.m_id == uid).ExecuteCommandAsync() == 1;
        }
        /// <summary>
        /// 设置可创建角色数量为1(推荐)
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        internal async Task<bool> LimitCreateCharacter(int uid)
        {
            var db = AppCore.NowSql.Db(Database.d_taiwan);
            // Only rows with count above zero are touched, so an account with count 0 or no row
            // returns false.
            return (await db.Ado.ExecuteCommandAsync("update d_taiwan.limit_create_character set count = 1 where count> 0 and m_id = @uid", new SugarParameter("@uid", uid))) == 1;
        }

        internal async Task<bool> AddCharacterSlot(int uid)
        {
            var db = AppCore.NowSql.Db(Database.d_taiwan);
            // Each call raises both counters by one. The table is named with its schema, so it
            // lives in taiwan_cain even though the handle is for d_taiwan.
            return (await db.Ado.ExecuteCommandAsync("UPDATE taiwan_cain.charac_view set slot_effect_count = slot_effect_count+1 ,charac_slot_limit = charac_slot_limit +1 where m_id = @uid", new SugarParameter("@uid", uid))) == 1;
        }
    }
}
