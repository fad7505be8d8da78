/*
 * Searches generated CDKs using three controls: search style, usage state and keyword. It shows
 * the results in `GridSearchCdkeys` along with their count. Every query starts from template-free
 * rows whose `RecoveryFlag` matches the recovery checkbox. The role-name and account styles first
 * turn the keyword into a character number from `taiwan_cain` or a uid from `d_taiwan`, then
 * filter on that. An empty keyword or a failed lookup shows a message and returns, leaving the
 * grid and count as they were.
 */
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace GMTool.UI.Dock.CdkeyFolder
{
    /// <summary>
    /// CDK管理
    /// </summary>
    public partial class DockCdkeyEx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The debugger steps over this method instead of into it.
        /// </summary>
        [DebuggerStepThrough]
        private async Task SearchCdksAsync()
        {
            try
            {
                // Both combos are parsed by their displayed enum names. A null value or an unknown
                // name throws, which ends in the catch with the previous results left in place.
                CdkSearchStyle searchStyle = (CdkSearchStyle)Enum.Parse(typeof(CdkSearchStyle), this.ComSearcyCdkStyle.EditValue.ToString());
                CdkStateSearch stateSearch = (CdkStateSearch)Enum.Parse(typeof(CdkStateSearch), this.ComCdkStateSearch.EditValue.ToString());
                SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                // Sets the session character set to latin1 before any query on this client, so the
                // comparisons below run under latin1.
                await db.Ado.ExecuteCommandAsync("set names latin1");

                List<CdkModel> list = new List<CdkModel>();
                // A null keyword box gives an empty keyword, which every keyword-based branch
                // below rejects.
                string keyWord = (this.TextSearchCdkKeyWord.EditValue != null) ? this.TextSearchCdkKeyWord.EditValue.ToString() : string.Empty;
                // The keyword is trimmed, then converted with `GbkToLatin1New` so it can be
                // compared against `CdkName` and `Cdk`.
                keyWord = keyWord.Trim().GbkToLatin1New();
                // The base query drops template rows (`IsModel`) and keeps only rows whose
                // `RecoveryFlag` equals the checkbox state.
                ISugarQueryable<CdkModel> query = db.Queryable<CdkModel>().Where(a => !a.IsModel).Where(it => it.RecoveryFlag == this.CheckedSearchCdkeyIsRecovery.Checked);

                switch (searchStyle)
                {
                    // Style 全部 ignores the keyword completely and filters only by usage state.
                    case CdkSearchStyle.全部:
                        switch (stateSearch)
                        {
                            case CdkStateSearch.未使用:
                                list = await query.Where(a => a.IsOver == false).ToListAsync();
                                break;
                            case CdkStateSearch.已使用:
                                list = await query.Where(a => a.IsOver).ToListAsync();
                                break;
                            case CdkStateSearch.全部:
                                list = await query.ToListAsync();
                                break;
                        }
                        break;
                    case CdkSearchStyle.CDK名称:
                        if (string.IsNullOrEmpty(keyWord))
                        {
                            AppCore.ShowMsg("", true, null);
                            return;
                        }
                        switch (stateSearch)
                        {
                            case CdkStateSearch.未使用:
                                // `Contains` does a substring match on the name. For example,
                                // keyword "礼包" finds "新手礼包A".
                                list = await query.Where(a => a.IsOver == false).Where(a => a.CdkName.Contains(keyWord)).ToListAsync();
                                break;
                            case CdkStateSearch.已使用:
                                list = await query.Where(a => a.IsOver == true).Where(a => a.CdkName.Contains(keyWord)).ToListAsync();
                                break;
                            case CdkStateSearch.全部:
                                list = await query.Where(a => a.CdkName.Contains(keyWord)).ToListAsync();
                                break;
                        }
                        break;
                    case CdkSearchStyle.CDK序列号:
                        if (string.IsNullOrEmpty(keyWord))
                        {
                            AppCore.ShowMsg("", true, null);
                            return;
                        }
                        switch (stateSearch)
                        {
                            case CdkStateSearch.未使用:
                                // The serial number search needs an exact match on `Cdk`, unlike
                                // the substring match on the name.
                                list = await query.Where(a => a.IsOver == false).Where(a => a.Cdk == keyWord).ToListAsync();
                                break;
                            case CdkStateSearch.已使用:
                                list = await query.Where(a => a.IsOver == true).Where(a => a.Cdk == keyWord).ToListAsync();
                                break;
                            case CdkStateSearch.全部:
                                list = await query.Where(a => a.Cdk == keyWord).ToListAsync();
                                break;
                        }
                        break;
                    case CdkSearchStyle.兑换角色名:
                        // With state 全部, this style returns the whole base query without using the
                        // keyword or looking up a character.
                        if (stateSearch == CdkStateSearch.全部)
                        {
                            list = await query.ToListAsync();
                            break;
                        }
                        if (string.IsNullOrEmpty(keyWord))
                        {
                            AppCore.ShowMsg("", true, null);
                            return;
                        }
                        // `-1` from `GetCharacNoAsync` is treated as "no such character" and stops
                        // the search with a message.
                        int cid = await new DnfCommon(AppCore.NowSql.Db(Database.taiwan_cain)).GetCharacNoAsync(keyWord, false);
                        if (cid == -1)
                        {
                            AppCore.ShowMsg("", true, null);
                            return;
                        }
                        // Only 已使用 and 未使用 can reach this point, because 全部 already broke out
                        // above.
                        switch (stateSearch)
                        {
                            case CdkStateSearch.已使用:
                                list = await query.Where(it => it.Cid == cid).Where(it => it.IsOver).ToListAsync();
                                break;
                            case CdkStateSearch.未使用:
                                list = await query.Where(it => it.Cid == cid).Where(it => !it.IsOver).ToListAsync();
                                break;
                        }
                        break;
                    case CdkSearchStyle.兑换账号:
                        // The account style has the same shape as the role-name style: state 全部
                        // skips the lookup and the keyword.
                        if (stateSearch == CdkStateSearch.全部)
                        {
                            list = await query.ToListAsync();
                            break;
                        }
                        if (string.IsNullOrEmpty(keyWord))
                        {
                            AppCore.ShowMsg("", true, null);
                            return;
                        }
                        // The account name is looked up in `d_taiwan`. A result of `-1` means no
                        // account and ends the search.
                        int uid = await new DnfCommon(AppCore.NowSql.Db(Database.d_taiwan)).GetUidAsync(keyWord);
                        if (uid == -1)
                        {
                            AppCore.ShowMsg("", true, null);
                            return;
                        }
                        switch (stateSearch)
                        {
                            case CdkStateSearch.已使用:
                                list = await query.Where(it => it.UID == uid).Where(it => it.IsOver).ToListAsync();
                                break;
                            case CdkStateSearch.未使用:
                                list = await query.Where(it => it.UID == uid).Where(it => !it.IsOver).ToListAsync();
                                break;
                        }
                        break;
                }

                // `list` starts as an empty list, so an enum value that no case handles gives a
                // count of 0 and an empty grid.
                int count = (list != null) ? list.Count : 0;
                this.UpdateCdkeyCount((uint)count);
                this.GridSearchCdkeys.SetDatas(list);
            }
            catch (Exception ex)
            {
                // Any failure, including an invalid combo value or a failed lookup, only shows a
                // status message. Grid and count keep their old contents.
                AppCore.ShowStatus("查询CDK发生错误：" + ex.Message, true, null);
            }
        }
    }
}
