namespace GMTool.UI.Dock.CdkeyFolder
{
    partial class DockCdkeyEx
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.NavBarTop = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
            this.navigationBarItem1 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem2 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem3 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.TabIndex = new DevExpress.XtraTab.XtraTabControl();
            this.tabCdkModel = new DevExpress.XtraTab.XtraTabPage();
            this.panelCdkeyModels = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.tabSearchCdkey = new DevExpress.XtraTab.XtraTabPage();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BarAddMoedlCheckRows = new DevExpress.XtraBars.BarButtonItem();
            this.BarEditMoedlCheckRows = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.textWriteCdkNumber = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.BarWriteCdkStart = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.BarEditModelRow = new DevExpress.XtraBars.BarButtonItem();
            this.BarDeleteMoedlCheckRows = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuCdkModel = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.ComSearcyCdkStyle = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ComCdkStateSearch = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.TextSearchCdkKeyWord = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.CheckedSearchCdkeyIsRecovery = new DevExpress.XtraBars.BarCheckItem();
            this.BtnSearchCdkKey = new DevExpress.XtraBars.BarButtonItem();
            this.BarExtractCdkeys = new DevExpress.XtraBars.BarButtonItem();
            this.BarClearAllCdkeys = new DevExpress.XtraBars.BarButtonItem();
            this.bar5 = new DevExpress.XtraBars.Bar();
            this.BarStateCdkeysCount = new DevExpress.XtraBars.BarStaticItem();
            this.BarEditNowRowCdkey = new DevExpress.XtraBars.BarButtonItem();
            this.BarDeleteCheckCdkeys = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.BarSetCdkStateToOver = new DevExpress.XtraBars.BarButtonItem();
            this.BarSetCdkStateToOk = new DevExpress.XtraBars.BarButtonItem();
            this.BarCopyCheckedCdkeys = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuCdkeys = new DevExpress.XtraBars.PopupMenu(this.components);
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NavBarTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabIndex)).BeginInit();
            this.TabIndex.SuspendLayout();
            this.tabCdkModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelCdkeyModels)).BeginInit();
            this.panelCdkeyModels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.tabSearchCdkey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCdkModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCdkeys)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.NavBarTop);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1100, 36);
            // 
            // NavBarTop
            // 
            this.NavBarTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NavBarTop.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.navigationBarItem1,
            this.navigationBarItem2,
            this.navigationBarItem3});
            this.NavBarTop.Name = "NavBarTop";
            this.navigationBarItem1.Name = "navigationBarItem1";
            this.navigationBarItem1.Text = "Cdkey制作";
            this.navigationBarItem2.Name = "navigationBarItem2";
            this.navigationBarItem2.Text = "Cdkey查询";
            this.navigationBarItem3.Name = "navigationBarItem3";
            this.navigationBarItem3.Text = "Cdkey回收";
            // 
            // TabIndex
            // 
            this.TabIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabIndex.Name = "TabIndex";
            this.TabIndex.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabCdkModel,
            this.tabSearchCdkey,
            this.xtraTabPage3});
            // 
            // tabCdkModel
            // 
            this.tabCdkModel.Controls.Add(this.panelCdkeyModels);
            this.tabCdkModel.Name = "tabCdkModel";
            this.tabCdkModel.Text = "Cdkey制作";
            // 
            // panelCdkeyModels
            // 
            this.panelCdkeyModels.Controls.Add(this.groupControl1);
            this.panelCdkeyModels.Controls.Add(this.barDockControlLeft);
            this.panelCdkeyModels.Controls.Add(this.barDockControlRight);
            this.panelCdkeyModels.Controls.Add(this.barDockControlBottom);
            this.panelCdkeyModels.Controls.Add(this.barDockControlTop);
            this.panelCdkeyModels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCdkeyModels.Name = "panelCdkeyModels";
            // 
            // groupControl1
            // 
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "CDK模板";
            // 
            // bar dock controls of barManager1
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // tabSearchCdkey
            // 
            this.tabSearchCdkey.Controls.Add(this.barDockControl3);
            this.tabSearchCdkey.Controls.Add(this.barDockControl4);
            this.tabSearchCdkey.Controls.Add(this.barDockControl2);
            this.tabSearchCdkey.Controls.Add(this.barDockControl1);
            this.tabSearchCdkey.Name = "tabSearchCdkey";
            this.tabSearchCdkey.Text = "Cdkey查询";
            // 
            // bar dock controls of barManager2
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Manager = this.barManager2;
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Manager = this.barManager2;
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Manager = this.barManager2;
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Manager = this.barManager2;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Text = "Cdkey回收";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this.panelCdkeyModels;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BarAddMoedlCheckRows,
            this.BarEditMoedlCheckRows,
            this.textWriteCdkNumber,
            this.BarWriteCdkStart,
            this.barStaticItem1,
            this.BarEditModelRow,
            this.BarDeleteMoedlCheckRows});
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemTextEdit1});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarAddMoedlCheckRows),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarEditMoedlCheckRows, true)});
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            this.BarAddMoedlCheckRows.Caption = "添加模板";
            this.BarAddMoedlCheckRows.Name = "BarAddMoedlCheckRows";
            this.BarEditMoedlCheckRows.Caption = "查询模板：";
            this.BarEditMoedlCheckRows.Edit = this.repositoryItemButtonEdit1;
            this.BarEditMoedlCheckRows.EditWidth = 220;
            this.BarEditMoedlCheckRows.Name = "BarEditMoedlCheckRows";
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // bar2
            // 
            this.bar2.BarName = "Write";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 1;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.textWriteCdkNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarWriteCdkStart)});
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Write";
            this.textWriteCdkNumber.Caption = "生成数量：";
            this.textWriteCdkNumber.Edit = this.repositoryItemTextEdit1;
            this.textWriteCdkNumber.EditWidth = 80;
            this.textWriteCdkNumber.Name = "textWriteCdkNumber";
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.BarWriteCdkStart.Caption = "开始生成";
            this.BarWriteCdkStart.Name = "BarWriteCdkStart";
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1)});
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            this.barStaticItem1.Caption = "模板数量：-- --";
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // popupMenuCdkModel
            // 
            this.BarEditModelRow.Caption = "修改模板";
            this.BarEditModelRow.Name = "BarEditModelRow";
            this.BarDeleteMoedlCheckRows.Caption = "删除选中模板";
            this.BarDeleteMoedlCheckRows.Name = "BarDeleteMoedlCheckRows";
            this.popupMenuCdkModel.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarEditModelRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarDeleteMoedlCheckRows, true)});
            this.popupMenuCdkModel.Manager = this.barManager1;
            this.popupMenuCdkModel.Name = "popupMenuCdkModel";
            // 
            // barManager2
            // 
            this.barManager2.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar4,
            this.bar5});
            this.barManager2.DockControls.Add(this.barDockControl1);
            this.barManager2.DockControls.Add(this.barDockControl2);
            this.barManager2.DockControls.Add(this.barDockControl3);
            this.barManager2.DockControls.Add(this.barDockControl4);
            this.barManager2.Form = this.tabSearchCdkey;
            this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ComSearcyCdkStyle,
            this.ComCdkStateSearch,
            this.TextSearchCdkKeyWord,
            this.CheckedSearchCdkeyIsRecovery,
            this.BtnSearchCdkKey,
            this.BarExtractCdkeys,
            this.BarClearAllCdkeys,
            this.BarStateCdkeysCount,
            this.BarEditNowRowCdkey,
            this.BarDeleteCheckCdkeys,
            this.barSubItem1,
            this.BarSetCdkStateToOver,
            this.BarSetCdkStateToOk,
            this.BarCopyCheckedCdkeys});
            this.barManager2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2,
            this.repositoryItemButtonEdit3});
            this.barManager2.StatusBar = this.bar5;
            // 
            // bar4
            // 
            this.bar4.BarName = "Search";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 0;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ComSearcyCdkStyle),
            new DevExpress.XtraBars.LinkPersistInfo(this.ComCdkStateSearch),
            new DevExpress.XtraBars.LinkPersistInfo(this.TextSearchCdkKeyWord),
            new DevExpress.XtraBars.LinkPersistInfo(this.CheckedSearchCdkeyIsRecovery),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnSearchCdkKey),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarExtractCdkeys, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarClearAllCdkeys, true)});
            this.bar4.OptionsBar.UseWholeRow = true;
            this.bar4.Text = "Search";
            this.ComSearcyCdkStyle.Caption = "查询方式：";
            this.ComSearcyCdkStyle.Edit = this.repositoryItemComboBox1;
            this.ComSearcyCdkStyle.EditWidth = 100;
            this.ComSearcyCdkStyle.Name = "ComSearcyCdkStyle";
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.ComCdkStateSearch.Caption = "状态：";
            this.ComCdkStateSearch.Edit = this.repositoryItemComboBox2;
            this.ComCdkStateSearch.EditWidth = 80;
            this.ComCdkStateSearch.Name = "ComCdkStateSearch";
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.TextSearchCdkKeyWord.Edit = this.repositoryItemButtonEdit3;
            this.TextSearchCdkKeyWord.EditWidth = 260;
            this.TextSearchCdkKeyWord.Name = "TextSearchCdkKeyWord";
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            this.CheckedSearchCdkeyIsRecovery.Caption = "回收";
            this.CheckedSearchCdkeyIsRecovery.Name = "CheckedSearchCdkeyIsRecovery";
            this.BtnSearchCdkKey.Caption = "查询";
            this.BtnSearchCdkKey.Name = "BtnSearchCdkKey";
            this.BarExtractCdkeys.Caption = "导出选中CDK";
            this.BarExtractCdkeys.Name = "BarExtractCdkeys";
            this.BarClearAllCdkeys.Caption = "清空所有CDK";
            this.BarClearAllCdkeys.Name = "BarClearAllCdkeys";
            // 
            // bar5
            // 
            this.bar5.BarName = "Status bar";
            this.bar5.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarStateCdkeysCount)});
            this.bar5.OptionsBar.UseWholeRow = true;
            this.bar5.Text = "Status bar";
            this.BarStateCdkeysCount.Caption = "当前列表CDK数量：-- --";
            this.BarStateCdkeysCount.Name = "BarStateCdkeysCount";
            // 
            // popupMenuCdkeys
            // 
            this.BarEditNowRowCdkey.Caption = "修改CDK";
            this.BarEditNowRowCdkey.Name = "BarEditNowRowCdkey";
            this.BarDeleteCheckCdkeys.Caption = "删除选中CDK";
            this.BarDeleteCheckCdkeys.Name = "BarDeleteCheckCdkeys";
            this.barSubItem1.Caption = "设定状态";
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarSetCdkStateToOver),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarSetCdkStateToOk)});
            this.barSubItem1.Name = "barSubItem1";
            this.BarSetCdkStateToOver.Caption = "已使用";
            this.BarSetCdkStateToOver.Name = "BarSetCdkStateToOver";
            this.BarSetCdkStateToOk.Caption = "未使用";
            this.BarSetCdkStateToOk.Name = "BarSetCdkStateToOk";
            this.BarCopyCheckedCdkeys.Caption = "复制选中CDK";
            this.BarCopyCheckedCdkeys.Name = "BarCopyCheckedCdkeys";
            this.BarCopyCheckedCdkeys.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCopyCheckedCdkeys_ItemClick);
            this.popupMenuCdkeys.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarEditNowRowCdkey),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarDeleteCheckCdkeys, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCopyCheckedCdkeys, true)});
            this.popupMenuCdkeys.Manager = this.barManager2;
            this.popupMenuCdkeys.Name = "popupMenuCdkeys";
            // 
            // progressPanel1
            // 
            this.progressPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressPanel1.Caption = "Plese Wait";
            this.progressPanel1.Location = new System.Drawing.Point(427, 300);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(246, 66);
            this.progressPanel1.Visible = false;
            // 
            // DockCdkeyEx
            // 
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.TabIndex);
            this.Controls.Add(this.panelControl1);
            this.Name = "DockCdkeyEx";
            this.Size = new System.Drawing.Size(1100, 700);
            this.Load += new System.EventHandler(this.DockCdkeyEx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NavBarTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabIndex)).EndInit();
            this.TabIndex.ResumeLayout(false);
            this.tabCdkModel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelCdkeyModels)).EndInit();
            this.panelCdkeyModels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.tabSearchCdkey.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCdkModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCdkeys)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
