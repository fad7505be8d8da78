using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GMTool.UI.Dock.UserTool.CharacGrids;

namespace GMTool.UI.Dock.UserTool.BackupsCharac
{
    public partial class FormBackupsCharac : XtraForm
    {
        #region

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.Grid_B = new CharacGridEx();
            this.TextSearchB = new DevExpress.XtraEditors.ButtonEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.GridA = new CharacGridEx();
            this.TextSearchA = new DevExpress.XtraEditors.ButtonEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.BtnBackups = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.BtnCloneCharac = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.characGridEx3 = new CharacGridEx();
            this.TextSearchC = new DevExpress.XtraEditors.ButtonEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.checkPostal = new DevExpress.XtraEditors.CheckEdit();
            this.checkedcargo = new DevExpress.XtraEditors.CheckEdit();
            this.checkAvat = new DevExpress.XtraEditors.CheckEdit();
            this.checkCre = new DevExpress.XtraEditors.CheckEdit();
            this.checkGold = new DevExpress.XtraEditors.CheckEdit();
            this.checkCreEqu = new DevExpress.XtraEditors.CheckEdit();
            this.checkequipslot = new DevExpress.XtraEditors.CheckEdit();
            this.checkinventory = new DevExpress.XtraEditors.CheckEdit();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.progressPanel3 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.BackCopyBackups = new DevExpress.XtraBars.BarButtonItem();
            this.BarDeleteChecked = new DevExpress.XtraBars.BarButtonItem();
            this.BarClearBackups = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.Visible = false;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.groupControl2);
            this.xtraTabPage1.Controls.Add(this.groupControl1);
            this.xtraTabPage1.Controls.Add(this.groupControl3);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "角色克隆";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.GridA);
            this.groupControl1.Controls.Add(this.TextSearchA);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(400, 420);
            this.groupControl1.Text = "源角色";
            // 
            // TextSearchA
            // 
            this.TextSearchA.Dock = System.Windows.Forms.DockStyle.Top;
            this.TextSearchA.Name = "TextSearchA";
            this.TextSearchA.Properties.NullValuePrompt = "输入角色名 回车搜索";
            // 
            // GridA
            // 
            this.GridA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridA.Name = "GridA";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.Grid_B);
            this.groupControl2.Controls.Add(this.TextSearchB);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Text = "目标角色";
            // 
            // TextSearchB
            // 
            this.TextSearchB.Dock = System.Windows.Forms.DockStyle.Top;
            this.TextSearchB.Name = "TextSearchB";
            this.TextSearchB.Properties.NullValuePrompt = "输入角色名 回车搜索";
            // 
            // Grid_B
            // 
            this.Grid_B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_B.Name = "Grid_B";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.BtnBackups);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Controls.Add(this.BtnCloneCharac);
            this.groupControl3.Controls.Add(this.labelControl1);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(800, 64);
            this.groupControl3.Text = "操作";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "将源角色的勾选内容克隆到目标角色:";
            // 
            // BtnCloneCharac
            // 
            this.BtnCloneCharac.Location = new System.Drawing.Point(230, 27);
            this.BtnCloneCharac.Name = "BtnCloneCharac";
            this.BtnCloneCharac.Size = new System.Drawing.Size(90, 26);
            this.BtnCloneCharac.Text = "克隆";
            this.BtnCloneCharac.Click += new System.EventHandler(this.btnClone_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(360, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "备份目标角色:";
            // 
            // BtnBackups
            // 
            this.BtnBackups.Location = new System.Drawing.Point(460, 27);
            this.BtnBackups.Name = "BtnBackups";
            this.BtnBackups.Size = new System.Drawing.Size(90, 26);
            this.BtnBackups.Text = "备份";
            this.BtnBackups.Click += new System.EventHandler(this.BtnBackups_Click);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.characGridEx3);
            this.xtraTabPage2.Controls.Add(this.TextSearchC);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "角色备份";
            // 
            // TextSearchC
            // 
            this.TextSearchC.Dock = System.Windows.Forms.DockStyle.Top;
            this.TextSearchC.Name = "TextSearchC";
            this.TextSearchC.Properties.NullValuePrompt = "输入角色名 回车搜索备份";
            // 
            // characGridEx3
            // 
            this.characGridEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.characGridEx3.Name = "characGridEx3";
            this.characGridEx3.PoupMenuEx = this.popupMenu1;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.checkPostal);
            this.groupControl4.Controls.Add(this.checkedcargo);
            this.groupControl4.Controls.Add(this.checkAvat);
            this.groupControl4.Controls.Add(this.checkCre);
            this.groupControl4.Controls.Add(this.checkGold);
            this.groupControl4.Controls.Add(this.checkCreEqu);
            this.groupControl4.Controls.Add(this.checkequipslot);
            this.groupControl4.Controls.Add(this.checkinventory);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(130, 560);
            this.groupControl4.Text = "克隆/恢复内容";
            // 
            // checkinventory
            // 
            this.checkinventory.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkinventory.Name = "checkinventory";
            this.checkinventory.Properties.Caption = "背包";
            this.checkinventory.Checked = true;
            // 
            // checkequipslot
            // 
            this.checkequipslot.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkequipslot.Name = "checkequipslot";
            this.checkequipslot.Properties.Caption = "装备";
            this.checkequipslot.Checked = true;
            // 
            // checkCreEqu
            // 
            this.checkCreEqu.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkCreEqu.Name = "checkCreEqu";
            this.checkCreEqu.Properties.Caption = "宠物装备";
            this.checkCreEqu.Checked = true;
            // 
            // checkGold
            // 
            this.checkGold.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkGold.Name = "checkGold";
            this.checkGold.Properties.Caption = "金币";
            this.checkGold.Checked = true;
            // 
            // checkCre
            // 
            this.checkCre.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkCre.Name = "checkCre";
            this.checkCre.Properties.Caption = "宠物";
            this.checkCre.Checked = true;
            // 
            // checkAvat
            // 
            this.checkAvat.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkAvat.Name = "checkAvat";
            this.checkAvat.Properties.Caption = "时装";
            this.checkAvat.Checked = true;
            // 
            // checkedcargo
            // 
            this.checkedcargo.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkedcargo.Name = "checkedcargo";
            this.checkedcargo.Properties.Caption = "仓库";
            this.checkedcargo.Checked = true;
            // 
            // checkPostal
            // 
            this.checkPostal.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkPostal.Name = "checkPostal";
            this.checkPostal.Properties.Caption = "邮件";
            this.checkPostal.Checked = true;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressPanel1.Location = new System.Drawing.Point(327, 247);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // progressPanel3
            // 
            this.progressPanel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressPanel3.Location = new System.Drawing.Point(327, 247);
            this.progressPanel3.Name = "progressPanel3";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BackCopyBackups,
            this.BarDeleteChecked,
            this.BarClearBackups});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // BackCopyBackups
            // 
            this.BackCopyBackups.Caption = "恢复备份";
            this.BackCopyBackups.Name = "BackCopyBackups";
            this.BackCopyBackups.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BackCopyBackups_ItemClick);
            // 
            // BarDeleteChecked
            // 
            this.BarDeleteChecked.Caption = "删除选中备份";
            this.BarDeleteChecked.Name = "BarDeleteChecked";
            this.BarDeleteChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarDeleteChecked_ItemClick);
            // 
            // BarClearBackups
            // 
            this.BarClearBackups.Caption = "清空所有备份";
            this.BarClearBackups.Name = "BarClearBackups";
            this.BarClearBackups.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarClearBackups_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BackCopyBackups),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarDeleteChecked, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarClearBackups, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // FormBackupsCharac
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.progressPanel3);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormBackupsCharac";
            this.Text = "克隆/备份";
            this.Load += new System.EventHandler(this.FormBackupsCharac_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
