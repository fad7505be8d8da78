/*
 * Job-change menu handlers for the character checked in characGridEx1. Each handler returns with a
 * message if no character is checked. Otherwise it reads the target job number from the clicked
 * menu item's Tag with SqlSugar's UtilConvert.ObjToInt and calls ExecJob with a fixed CharacStyle,
 * setting busy around the call. The handlers differ only in that style, except the dark-knight
 * one, which ignores the Tag and always passes 0. The file also holds a grid refresh helper and a
 * keyword-match predicate that reports equality as a byte.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using Utils;
using AutoUpdaterDotNET;
using DevExpress.XtraEditors;
using System.Net.NetworkInformation;
using GMTool.Helper;
using GMTool.Models.BLL;
using GMTool.Models.DAL;
using GMTool.Helper.Implement;
using GMTool.Helper.Interface;
using System.Windows;
using GMTool.Models.UI;
using GMTool.UI.Forms;
using GMTool.Helper.Implement.PowerManage;
using GMTool.Models;
using GMTool.UI.Dock.UserTool.CharacGrids;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraBars.Alerter;
using Newtonsoft.Json;
using GMTool.UI.Components;
using GMTool.Models.DnfSql.Enums;
using SqlSugar;
using DevExpress.XtraLayout;
using GMTool.Models.UI.Characs;
using GMTool.UI.Dock;
using GMTool.UI.Dock.UserTool;
using DevExpress.XtraEditors.DXErrorProvider;

namespace GMTool.UI.Dock.UserTool
{
    public partial class UserToolsEx : XtraUserControl
    {
        /// <summary>
        /// Only redraws the rows the view already holds from its data source. It does not query the
        /// database.
        /// </summary>
        private void GetLstCharacTable()
        {
            characGridEx1.View.RefreshData();
        }

        /// <summary>
        /// The job number comes from the menu item's Tag. The style is fixed, so each base class
        /// needs its own handler.
        /// </summary>
        private async void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e)
        {
            CharacAllData checkData = this.characGridEx1.CheckData;
            if (checkData == null)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // Tag holds the job number, so the same handler serves every menu item under this
            // class.
            await this.ExecJob(SqlSugar.UtilConvert.ObjToInt(e.Item.Tag), CharacStyle.鬼剑士, checkData);
            AppCore.SetBusy(false);
        }

        private async void barButtonItem15_ItemClick(object sender, ItemClickEventArgs e)
        {
            CharacAllData checkData = this.characGridEx1.CheckData;
            if (checkData == null)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // Same pattern, fixed to the male gunner style.
            await this.ExecJob(SqlSugar.UtilConvert.ObjToInt(e.Item.Tag), CharacStyle.神枪手_男, checkData);
            AppCore.SetBusy(false);
        }

        private async void barButtonItem16_ItemClick(object sender, ItemClickEventArgs e)
        {
            CharacAllData checkData = this.characGridEx1.CheckData;
            if (checkData == null)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // Same pattern, fixed to the female gunner style.
            await this.ExecJob(SqlSugar.UtilConvert.ObjToInt(e.Item.Tag), CharacStyle.神枪手_女, checkData);
            AppCore.SetBusy(false);
        }

        private async void barButtonItem64_ItemClick(object sender, ItemClickEventArgs e)
        {
            CharacAllData checkData = this.characGridEx1.CheckData;
            if (checkData == null)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // Same pattern, fixed to the female mage style.
            await this.ExecJob(SqlSugar.UtilConvert.ObjToInt(e.Item.Tag), CharacStyle.魔法师_女, checkData);
            AppCore.SetBusy(false);
        }

        private async void barButtonItem65_ItemClick(object sender, ItemClickEventArgs e)
        {
            CharacAllData checkData = this.characGridEx1.CheckData;
            if (checkData == null)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // Same pattern, fixed to the male mage style.
            await this.ExecJob(SqlSugar.UtilConvert.ObjToInt(e.Item.Tag), CharacStyle.魔法师_男, checkData);
            AppCore.SetBusy(false);
        }

        private async void BarFighterFemale_ItemClick(object sender, ItemClickEventArgs e)
        {
            CharacAllData checkData = this.characGridEx1.CheckData;
            if (checkData == null)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // Same pattern, fixed to the female fighter style.
            await this.ExecJob(SqlSugar.UtilConvert.ObjToInt(e.Item.Tag), CharacStyle.格斗家_女, checkData);
            AppCore.SetBusy(false);
        }

        private async void BarFighterMale_ItemClick(object sender, ItemClickEventArgs e)
        {
            CharacAllData checkData = this.characGridEx1.CheckData;
            if (checkData == null)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // Same pattern, fixed to the male fighter style.
            await this.ExecJob(SqlSugar.UtilConvert.ObjToInt(e.Item.Tag), CharacStyle.格斗家_男, checkData);
            AppCore.SetBusy(false);
        }

        private async void BarPriest_ItemClick(object sender, ItemClickEventArgs e)
        {
            CharacAllData checkData = this.characGridEx1.CheckData;
            if (checkData == null)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // Same pattern, fixed to the priest style.
            await this.ExecJob(SqlSugar.UtilConvert.ObjToInt(e.Item.Tag), CharacStyle.圣职者, checkData);
            AppCore.SetBusy(false);
        }

        private async void BarThief_ItemClick(object sender, ItemClickEventArgs e)
        {
            CharacAllData checkData = this.characGridEx1.CheckData;
            if (checkData == null)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // Same pattern, fixed to the thief style.
            await this.ExecJob(SqlSugar.UtilConvert.ObjToInt(e.Item.Tag), CharacStyle.暗夜使者, checkData);
            AppCore.SetBusy(false);
        }

        private async void BarDarkKnight_ItemClick(object sender, ItemClickEventArgs e)
        {
            CharacAllData checkData = this.characGridEx1.CheckData;
            if (checkData == null)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // The Tag is not read here. ExecJob always gets 0 for this style.
            await this.ExecJob(0, CharacStyle.暗黑武士, checkData);
            AppCore.SetBusy(false);
        }

        /// <summary>
        /// Returns 1 when the log's KeyWord exactly equals the search box text, otherwise 0. The
        /// comparison is case-sensitive, and log must be a SearchUserKeyWordLog or the cast throws.
        /// </summary>
        private byte IsSearchKeyWordMatch(object log)
        {
            return (byte)(((SearchUserKeyWordLog)log).KeyWord == TextSearchUser.Text ? 1 : 0);
        }
    }
}
