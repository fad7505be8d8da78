/*
 * Lists suspended accounts and lifts the suspension of checked ones. Both Load and the refresh
 * button call RefPuns, which fetches the list on a worker thread and replaces the grid's rows.
 * Unsuspending sends the m_id of every checked row to DnfCommon.UnmuteAccounts and then removes
 * those rows from the grid locally, without reading the list again. Busy is set around each
 * operation, and errors only go to the status bar.
 */
using DevExpress.XtraEditors;
using DevExpressEx.Grids;
using GMTool.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.Panels.Pun
{
    /// <summary>
    /// 停封列表：查看停封账号并解封
    /// </summary>
    public class PanPuns : XtraUserControl
    {
        /// <summary>
        /// It is added in the constructor and not in InitializeComponent, so it sits next to the
        /// top button panel.
        /// </summary>
        private GridEx<PunData> gridPuns = new GridEx<PunData>() { Dock = DockStyle.Fill };

        private System.ComponentModel.IContainer components = null;
        private PanelControl panelControl1;
        private SimpleButton BtnRefPuns;
        private SimpleButton BtnClearPuns;

        public PanPuns()
        {
            InitializeComponent();
            Controls.Add(gridPuns);
            // In WinForms the front-most control is docked last, so this makes the fill grid take
            // only the space below the top panel.
            gridPuns.BringToFront();
            // Maps property names to column headers. ReasonGrid is shown instead of the stored
            // reason, so the text appears converted.
            gridPuns.SetColumnsVis(new Dictionary<string, string> { { "Checked", "" }, { "m_id", "UID" }, { "accountname", "账号" }, { "ReasonGrid", "停封原因" },
                { "admin_id", "操作人" }, { "start_time", "开始时间" }, { "end_time", "结束时间" } }, true, false, true);
            Load += PanPuns_Load;
        }

        private async void PanPuns_Load(object sender, EventArgs e)
        {
            await RefPuns();
        }

        private async void BtnRefPuns_Click(object sender, EventArgs e)
        {
            await RefPuns();
        }

        /// <summary>
        /// 刷新停封列表
        /// </summary>
        private async Task RefPuns()
        {
            AppCore.SetBusy(true);
            try
            {
                // The query runs on a worker thread. Setting the grid afterwards happens back on
                // the UI context.
                List<PunData> list = await Task.Run(() => new DnfCommon(null).GetPunsAsync());
                gridPuns.SetDatas(list);
                AppCore.ShowStatus(string.Format("停封列表 共：{0}个账号", list.Count), false, null);
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus(ex.Message, false, null);
            }
            // Also reached after a failed fetch, which leaves the grid's old rows in place.
            AppCore.SetBusy(false);
        }

        /// <summary>
        /// 解封选中账号
        /// </summary>
        private async void BtnClearPuns_Click(object sender, EventArgs e)
        {
            List<PunData> list = gridPuns.GetCheckedDatas();
            if (list.Count == 0)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            try
            {
                // All checked accounts are sent in one call.
                await new DnfCommon(null).UnmuteAccounts(list.Select(a => a.m_id).ToList());
                foreach (PunData punData in list)
                {
                    AppCore.ShowStatus("账号：" + punData.accountname + " 已解封 ", false, null);
                }
                // The rows are removed locally. A refresh shows whatever the database still holds.
                gridPuns.DeleteCheckRow();
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus(ex.Message, false, null);
            }
            AppCore.SetBusy(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl1 = new PanelControl();
            this.BtnRefPuns = new SimpleButton();
            this.BtnClearPuns = new SimpleButton();
            this.SuspendLayout();
            this.BtnRefPuns.Location = new Point(10, 8);
            this.BtnRefPuns.Size = new Size(90, 25);
            this.BtnRefPuns.Text = "刷新";
            this.BtnRefPuns.Click += new EventHandler(this.BtnRefPuns_Click);
            this.BtnClearPuns.Location = new Point(110, 8);
            this.BtnClearPuns.Size = new Size(90, 25);
            this.BtnClearPuns.Text = "解封选中";
            this.BtnClearPuns.Click += new EventHandler(this.BtnClearPuns_Click);
            this.panelControl1.Controls.Add(this.BtnRefPuns);
            this.panelControl1.Controls.Add(this.BtnClearPuns);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(914, 40);
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "PanPuns";
            this.Size = new Size(914, 327);
            this.ResumeLayout(false);
        }
    }
}
