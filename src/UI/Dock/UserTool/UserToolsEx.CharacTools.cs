/*
 * Character and account tools in UserToolsEx: clearing trade restrictions, loading checked
 * characters into the batch mail panel, clearing all mail of checked characters and resetting an
 * account password. The character tools read characGridEx1 and the password tool reads
 * gridUserEx1. Each tool calls one DnfCommon method per account or character and reports through
 * the status bar. Mail clearing and panel loading run on worker threads with busy set around them,
 * and the clearing reports one status line per character.
 */
using DevExpress.XtraBars;
using GMTool.Models;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.Panels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GMTool.UI.Dock.UserTool
{
    /// <summary>
    /// 各角色相关工具
    /// </summary>
    public partial class UserToolsEx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 清空角色的交易限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BarClearTradingRestrictions_ItemClick(object sender, ItemClickEventArgs e)
        {
            #region 基础验证
            // Only the single checked character is used, and its account UID is what gets cleared.
            var characData = this.characGridEx1.CheckData;
            if (characData == null)
            {
                AppCore.ShowStatus("", true);
                return;
            }
            #endregion

            try
            {
                #region 清空交易限制
                var SqlDB = AppCore.NowSql.Db(Database.d_taiwan);
                var dnfCommon = new DnfCommon();

                List<int> list = new List<int>();
                list.Add(characData.UID);

                var code = await dnfCommon.SearchUserToolQuery(list);

                // This is only a status notice. The clear below runs right after it, whatever the
                // login state.
                if (characData.login_status == true)
                {
                    AppCore.ShowStatus("请让该角色下线：" + characData.charac_name + "\r\n\r\n然后点击确定", false);
                }

                // The list holds one UID, so only this character's account is cleared.
                await dnfCommon.ClearTradingRestrictions(list);

                AppCore.ShowStatus("", false);

                SqlDB = null;
                dnfCommon = null;
                list = null;
                #endregion
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus(ex.Message.ToString(), true);
            }
        }

        /// <summary>
        /// 角色邮件相关 添加选择的角色的邮件 到文本列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BarAddPostalArrSendChardatas_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Switches to tab index 1 first, so the batch mail panel is visible when it fills.
            this.xtraTabControl1.SelectedTabPageIndex = 1;
            var datas = this.characGridEx1.GetCheckedCharacs(false);

            if (datas.Count == 0)
            {
                AppCore.ShowStatus("", true);
                return;
            }

            AppCore.SetBusy(true);
            // SetCharacs runs on a worker thread and the handler waits for it before clearing
            // busy.
            await Task.Run(async () => await panSendPostalArr.SetCharacs(datas));

            AppCore.SetBusy(false);
        }

        /// <summary>
        /// 清空角色的所有邮件 按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BarClearPostal_ItemClick(object sender, ItemClickEventArgs e)
        {
            AppCore.SetBusy(true);
            // The checked-rows check happens inside ClearAllPostals, so busy is set even when
            // nothing is checked.
            await Task.Run(async () => await ClearAllPostals());
            AppCore.SetBusy(false);
        }

        /// <summary>
        /// 清空角色的所有邮件 方法
        /// </summary>
        /// <returns></returns>
        private async Task ClearAllPostals()
        {
            #region 清空角色的所有邮件
            try
            {
                // The grid is read from the worker thread, because ClearAllPostals is started
                // through Task.Run.
                var list = this.characGridEx1.GetCheckedCharacs(false);//获取选中的角色数据

                if (list.Count == 0)
                {
                    AppCore.ShowStatus("", true);
                    return;
                }

                DnfCommon dnf = new DnfCommon();
                var SqlDB = AppCore.NowSql.Db(Database.taiwan_cain_2nd);

                //删 charac_postal，指定charac_no
                foreach (var item in list)
                {
                    var sid = item.charac_name;

                    // Deletes the charac_postal rows of one charac_no and returns how many went,
                    // which is reported per character.
                    var code = await dnf.删除角色邮件(item.charac_no, SqlDB);

                    AppCore.ShowStatus(string.Format("{0} 本次共清空：{1}封邮件", sid, code), false);

                    sid = null;
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so characters after the failing one keep their
                // mail.
                AppCore.ShowStatus(ex.Message.ToString(), true);
            }
            #endregion
        }

        /// <summary>
        /// 账号操作 "账户状态重置密码"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnUpdatePassWord_Click(object sender, EventArgs e)
        {
            #region 基础验证
            var userData = gridUserEx1.CheckData;
            if (userData == null)
            {
                AppCore.ShowStatus("", false);
                return;
            }
            #endregion

            #region 密码修改
            var showFrom = new FormUpdatePassword() { StartPosition = System.Windows.Forms.FormStartPosition.CenterParent };

            // Nothing changes unless the dialog closes with OK.
            if (showFrom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var pwdMd5 = StrHelper.GetMD5(showFrom.NewPassword);

                var SqlDB = AppCore.NowSql.Db(Database.d_taiwan);
                DnfCommon dnf = new DnfCommon(SqlDB);

                // The password is passed as entered, and the call returns the message string shown
                // in the status bar.
                var result = await dnf.ChangePasswordAsync(userData.UID, showFrom.NewPassword);

                string codeMsg = result;

                AppCore.ShowStatus(codeMsg, false);

                pwdMd5 = null;
                SqlDB = null;
                codeMsg = null;
            }
            #endregion
        }
    }
}
