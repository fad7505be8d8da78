/*
 * Sends mail to one character: the sender name and letter text, plus the items listed in a grid on
 * the right. Items are picked in a selection dialog and appended to the grid's current rows. On
 * send, the character in AppCore.CharacCheckData and all grid rows go to PostalArrHelper on a
 * worker thread. The sender and text come from GmtoolSet, not from the text boxes. They are loaded
 * into the boxes on Load, and only the save button writes edits back, after converting them with
 * GbkToLatin1New. Any unsaved edits in the boxes are therefore not used when sending.
 */
using DevExpress.XtraEditors;
using DevExpressEx.Grids;
using GMTool.Models;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.UI;
using GMTool.UI.Exui.SearchItemDataUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.Panels
{
    /// <summary>
    /// 发送邮件：把欲发送道具发给角色列表选中的角色
    /// </summary>
    public class PanSendPostal : XtraUserControl
    {
        /// <summary>
        /// 欲发送道具列表
        /// </summary>
        private GridEx<PostalSaveData> gridPostal = new GridEx<PostalSaveData>() { Dock = DockStyle.Fill };

        /// <summary>
        /// This stays null, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private SimpleButton BtnAddPostalItem;
        private SimpleButton BtnDelCheckPostal;
        private SimpleButton BtnSendPostal;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit textPostalSendName;
        private MemoEdit textPostalSendText;
        private SimpleButton BtnSavePostalText;

        public PanSendPostal()
        {
            // Must run first, because groupControl2 is created inside InitializeComponent.
            InitializeComponent();
            groupControl2.Controls.Add(gridPostal);
            // The column layout comes from PanSendPostalArr, so this grid shows the same columns
            // as that one.
            PanSendPostalArr.AddPostalColumns(gridPostal);
            Load += PanSendPostal_Load;
        }

        private void PanSendPostal_Load(object sender, EventArgs e)
        {
            textPostalSendName.Text = AppCore.CurrentGameData.GmtoolSet.PostalSendName;
            textPostalSendText.Text = AppCore.CurrentGameData.GmtoolSet.PostalSendText;
        }

        /// <summary>
        /// 保存发件人与书信内容（发送邮件 批量邮件 共用）
        /// </summary>
        private async void BtnSavePostalText_Click(object sender, EventArgs e)
        {
            try
            {
                // The converted strings are what is stored and persisted. SendPostal reads them
                // back from here.
                AppCore.CurrentGameData.GmtoolSet.PostalSendName = StrHelper.GbkToLatin1New(textPostalSendName.Text);
                AppCore.CurrentGameData.GmtoolSet.PostalSendText = StrHelper.GbkToLatin1New(textPostalSendText.Text);
                await new DnfCommon(null).SaveGmtoolSetting();
                AppCore.ShowMsg("", false, null);
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg(ex.Message, true, null);
            }
        }

        /// <summary>
        /// 欲发送道具栏与角色列表同宽
        /// </summary>
        /// <param name="width"></param>
        public void SetPostalItemsWidth(int width)
        {
            // groupControl2 is docked right, so its width decides how much space groupControl1 has
            // to fill.
            groupControl2.Width = width;
        }

        /// <summary>
        /// 添加道具
        /// </summary>
        private void BtnAddPostalItem_Click(object sender, EventArgs e)
        {
            using (FormSelectPostalItem form = new FormSelectPostalItem() { StartPosition = FormStartPosition.CenterParent })
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The new items are appended to the existing rows. Adding the same item twice
                    // gives two rows.
                    List<PostalSaveData> list = gridPostal.GetAllDatas();
                    list.AddRange(form.PostalItems);
                    gridPostal.SetDatas(list);
                    // SetDatas replaces the data source and RefDatas redraws the grid, so both
                    // calls are needed.
                    gridPostal.RefDatas();
                }
            }
        }

        private void BtnDelCheckPostal_Click(object sender, EventArgs e)
        {
            gridPostal.DeleteCheckRow();
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        private async void BtnSendPostal_Click(object sender, EventArgs e)
        {
            CharacAllData charac = AppCore.CharacCheckData;
            List<PostalSaveData> list = gridPostal.GetAllDatas();
            // Needs a checked character and at least one item row; otherwise a message is shown
            // and nothing is sent.
            if (charac == null || list.Count == 0)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // Disabling the panel blocks a second send, or grid edits, while the worker thread is
            // reading the list.
            Enabled = false;
            // SendPostal catches its own exceptions, so the panel is always enabled again
            // afterwards.
            await Task.Run(() => SendPostal(charac, list));
            Enabled = true;
            AppCore.SetBusy(false);
        }

        private async Task SendPostal(CharacAllData charac, List<PostalSaveData> list)
        {
            try
            {
                // The saved settings are used here, not the current text box contents.
                var set = AppCore.CurrentGameData.GmtoolSet;
                PostalArrHelper postalArrHelper = new PostalArrHelper() { SendName = set.PostalSendName, SendText = set.PostalSendText };
                postalArrHelper.Characters = new List<CharacAllData> { charac };
                // AppCore.JsonToClass turns the grid rows into the PostalSend type that
                // PostalArrHelper takes.
                postalArrHelper.PostalDatas = AppCore.JsonToClass<List<PostalSend>>(list);
                // Send returns the number of mails sent, which the status line then reports.
                int value = await postalArrHelper.Send();
                AppCore.ShowStatus(string.Format("{0} 邮件发送完毕 本次共发送：{1}封邮件", charac.charac_name, value), false, null);
            }
            catch (Exception ex)
            {
                // Errors go to both the status bar and a message box.
                AppCore.ShowStatus(ex.Message, false, null);
                AppCore.ShowMsg(ex.Message, true, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// groupControl1 fills the space left of groupControl2. groupControl2 is docked right and
        /// 700 wide, until SetPostalItemsWidth changes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new GroupControl();
            this.groupControl2 = new GroupControl();
            this.BtnAddPostalItem = new SimpleButton();
            this.BtnDelCheckPostal = new SimpleButton();
            this.BtnSendPostal = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.textPostalSendName = new TextEdit();
            this.textPostalSendText = new MemoEdit();
            this.BtnSavePostalText = new SimpleButton();
            this.SuspendLayout();
            this.labelControl1.Location = new Point(12, 35);
            this.labelControl1.Text = "发件人：";
            this.textPostalSendName.Location = new Point(80, 32);
            this.textPostalSendName.Size = new Size(110, 20);
            this.labelControl2.Location = new Point(12, 62);
            this.labelControl2.Text = "书信内容：";
            this.textPostalSendText.Location = new Point(12, 80);
            this.textPostalSendText.Size = new Size(178, 120);
            this.BtnSavePostalText.Location = new Point(12, 206);
            this.BtnSavePostalText.Size = new Size(178, 26);
            this.BtnSavePostalText.Text = "保存书信";
            this.BtnSavePostalText.Click += new EventHandler(this.BtnSavePostalText_Click);
            this.BtnAddPostalItem.Location = new Point(210, 32);
            this.BtnAddPostalItem.Size = new Size(120, 30);
            this.BtnAddPostalItem.Text = "添加道具";
            this.BtnAddPostalItem.Click += new EventHandler(this.BtnAddPostalItem_Click);
            this.BtnDelCheckPostal.Location = new Point(210, 72);
            this.BtnDelCheckPostal.Size = new Size(120, 30);
            this.BtnDelCheckPostal.Text = "删除选中";
            this.BtnDelCheckPostal.Click += new EventHandler(this.BtnDelCheckPostal_Click);
            this.BtnSendPostal.Location = new Point(210, 160);
            this.BtnSendPostal.Size = new Size(120, 40);
            this.BtnSendPostal.Text = "发送邮件";
            this.BtnSendPostal.Click += new EventHandler(this.BtnSendPostal_Click);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.textPostalSendName);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.textPostalSendText);
            this.groupControl1.Controls.Add(this.BtnSavePostalText);
            this.groupControl1.Controls.Add(this.BtnAddPostalItem);
            this.groupControl1.Controls.Add(this.BtnDelCheckPostal);
            this.groupControl1.Controls.Add(this.BtnSendPostal);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "发送邮件";
            this.groupControl2.Dock = DockStyle.Right;
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(700, 327);
            this.groupControl2.Text = "欲发送道具";
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Name = "PanSendPostal";
            this.Size = new Size(914, 327);
            this.ResumeLayout(false);
        }
    }
}
