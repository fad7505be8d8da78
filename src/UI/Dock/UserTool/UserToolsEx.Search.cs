/*
 * Runs the user tool's account and character searches and a job change for the selected character,
 * all through DnfCommon. Each menu handler picks a SearchUserType and calls SearchUsers or
 * SearchCharac. These use the keyword from TextSearchUser unless one is passed, fill the matching
 * grid and put the row count in the status bar. For most search kinds they then run GetBillingInfo
 * on a pool thread, which appends the balances of the listed UIDs to that same status text. Busy
 * state is set before each database call and cleared once it returns or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_billing;
using GMTool.Models.UI;

namespace GMTool.UI.Dock.UserTool
{
    /// <summary>
    /// 用户工具
    /// </summary>
    public partial class UserToolsEx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 转职缔造者菜单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void BarCreator_ItemClick(object sender, ItemClickEventArgs e)
        {
            // CheckData is the row chosen in the character grid; with none chosen the handler
            // returns before marking the application busy.
            var model = this.characGridEx1.CheckData;
            if(model == null)
            {
                AppCore.ShowStatus("", true);
                return;
            }
            AppCore.SetBusy();
            // ExecJob catches its own exceptions, so the busy flag is cleared after this await on
            // success and on failure alike.
            await this.ExecJob(0, CharacStyle.缔造者, model);
            AppCore.SetBusy(false);
        }

        /// <summary>
        /// 执行职业转搬操作
        /// </summary>
        /// <returns></returns>
        async Task ExecJob(int grow_type, CharacStyle job, object data)
        {
            try
            {
                var m = new DnfCommon();
                // The DnfCommon call returns whether the change was applied; only on true is the
                // in-memory row patched and the grid redrawn, so a failed change leaves the
                // displayed job as it was.
                if (await m.成长之路跨职(grow_type, job, ((CharacAllData)data).charac_no))
                {
                    // The message is built before grow_type and job are overwritten, so the values
                    // it reads from the row describe the character as it was before the change.
                    AppCore.ShowStatus($"已将：{((CharacAllData)data).charac_name}({((CharacAllData)data).JobTypeStr}) 转职为：{Res.GetCharGrowType((int)job, grow_type)} 转职前应先退出游戏或切换到其他游戏角色再转职", false);
                    ((CharacAllData)data).grow_type = grow_type;
                    ((CharacAllData)data).job = (int)job;
                    // The refresh goes through Invoke so it runs on the control's UI thread even
                    // if the code after the await resumed on another thread.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.characGridEx1.Grid.RefreshDataSource();
                    }));
                }
                else AppCore.ShowStatus("", true);
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus(ex.Message, true);
                AppCore.ShowStatus(ex.Message, false);
            }
        }

        /// <summary>
        /// 查账号角色菜单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void BtnSearchUser_Click(object sender, EventArgs e)
        {
            await this.SearchUsers(SearchUserType.账号);
        }

        /// <summary>
        /// 查UID角色菜单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void BtnSearchUID_Click(object sender, EventArgs e)
        {
            await this.SearchUsers(SearchUserType.UID);
        }

        /// <summary>
        /// 查在线角色菜单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void BtnSearchLoginUser_Click(object sender, EventArgs e)
        {
            await this.SearchUsers(SearchUserType.在线用户,null,"当前在线用户：{0}人");
        }

        /// <summary>
        /// 查询角色IP菜单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void BtnSearchIP_Click(object sender, EventArgs e)
        {
            await this.SearchUsers(SearchUserType.IP);
        }

        /// <summary>
        /// 查询用户
        /// </summary>
        /// <param name="searType">查询方式</param>
        /// <param name="keyWord">查询关键字</param>
        /// <param name="echoText">查询结束后响应的文字</param>
        internal async Task SearchUsers(SearchUserType searType, string keyWord = null, string echoText = null)
        {
            // Only null falls back to the text box; an empty string passed by a caller is searched
            // as given.
            keyWord = keyWord == null ? this.TextSearchUser.Text : keyWord;
            // The grid is cleared first, so if the query throws, no rows from the previous search
            // stay on screen.
            this.gridUserEx1.SetData(null);
            AppCore.SetBusy();
            try
            {
                var m = new DnfCommon();
                List<SearchUserData> list = await m.SearchUsersAsync(searType, keyWord, this.checkFilterDummy.Checked);
                this.gridUserEx1.SetData(list);
                // A caller's echo text is a format pattern with {0} for the row count; for example
                // "当前在线用户：{0}人" with 12 rows becomes "当前在线用户：12人".
                echoText = echoText == null ? string.Format("查询完毕 共：{0}条记录", list.Count) : string.Format(echoText, list.Count);
                AppCore.ShowStatus(echoText, false);
                // UID, 在线用户 and 注册日期 searches stop at the count. Every other kind passes the count
                // text and the rows' UIDs to GetBillingInfo. That pool task is awaited, so the
                // busy state lasts until the balances are shown.
                if (searType != SearchUserType.UID && searType != SearchUserType.在线用户 && searType != SearchUserType.注册日期) 
                {
                    //查询充值信息
                    await Task.Run(async()=>await this.GetBillingInfo(echoText, list.Select(a => a.UID)));
                }
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus(ex.Message, true);
            }
            // Reached after success and after a caught exception alike, so a failed query does not
            // leave the application busy.
            AppCore.SetBusy(false);
        }

        /// <summary>
        /// 查询角色名菜单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void BtnSearchCharacName_Click(object sender, EventArgs e)
        {
            await this.SearchCharac(SearchUserType.角色);
        }

        /// <summary>
        /// 查角色(角色名、账号、UID)
        /// </summary>
        /// <param name="searType">查询方式</param>
        /// <param name="keyWord">查询关键字</param>
        internal async Task SearchCharac(SearchUserType searType, string keyWord = null)
        {
            keyWord = keyWord == null ? this.TextSearchUser.Text : keyWord;
            // Clearing the data source first keeps stale rows from showing if the query fails.
            this.characGridEx1.Grid.DataSource = null;
            AppCore.SetBusy();
            try
            {
                var m = new DnfCommon();
                List<CharacAllData> list = await m.SearchCharacsAsync(searType, keyWord, this.checkFilterDummy.Checked);
                this.characGridEx1.Grid.DataSource = list;
                // 在线角色 and UID查角色 searches only report a count. Every other kind also fetches
                // balances for the characters' UIDs, which repeat when one account owns several
                // characters.
                if(searType== SearchUserType.在线角色)
                {
                    AppCore.ShowStatus(string.Format("当前在线角色：{0}人", list.Count), false);
                }
                else if (searType== SearchUserType.UID查角色)
                {
                    AppCore.ShowStatus(string.Format("当前账号共有：{0}个角色", list.Count), false);
                }
                else
                {
                    var echoText = string.Format("查询完毕 共{0}条记录", list.Count);
                    AppCore.ShowStatus(echoText, false);
                    // The awaited pool task keeps the busy flag on until the balance lookup
                    // finishes or its exception reaches the catch below.
                    await Task.Run(async()=>await this.GetBillingInfo(echoText, list.Select(a => a.UID)));
                }
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus(ex.Message, true);
            }
            AppCore.SetBusy(false);
        }


        /// <summary>
        /// 查询充值信息: the 点券/代币券 balances of the accounts the search listed, after its count in one status text
        /// </summary>
        async Task GetBillingInfo(string countText, IEnumerable<int> listed)
        {
            // UIDs become strings to match the account column, and Distinct collapses repeats. For
            // example, characters on accounts 5, 5 and 8 give ["5","8"], so each account is
            // printed once.
            var uids = listed.Select(a => a.ToString()).Distinct().ToList();
            // With no UIDs, both queries are skipped and the count text the caller already showed
            // stays as it is.
            if (uids.Count == 0) return;
            var db = AppCore.NowSql.Db(Database.taiwan_billing);
            // Each balance table is read with one query filtered on the whole UID list, and the
            // rows are matched to each UID in memory below.
            var ceras = await db.Queryable<cash_cera>().Where(it => uids.Contains(it.account)).ToListAsync();
            var points = await db.Queryable<cash_cera_point>().Where(it => uids.Contains(it.account)).ToListAsync();
            foreach (var uid in uids)
            {
                var cera = ceras.FirstOrDefault(a => a.account == uid);
                var point = points.FirstOrDefault(a => a.account == uid);
                // An account missing from both tables adds nothing. One missing from a single
                // table shows 0 there; for example cera 300 with no point row appends " UID：8
                // 点券余额：300 代币券余额：0".
                if (cera != null || point != null)
                    countText += string.Format(" UID：{0} 点券余额：{1} 代币券余额：{2}", uid, cera?.cera ?? 0, point?.cera_point ?? 0);
            }
            // The accumulated text replaces the count-only status the caller set.
            AppCore.ShowStatus(countText, false);
        }

        /// <summary>
        /// 查CID菜单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void BtnSearchCID_Click(object sender, EventArgs e)
        {
            await this.SearchCharac(SearchUserType.CID);
        }

    }
}
