namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt
{
    partial class InventoryEx
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryEx));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.LabelNowCharacName = new DevExpress.XtraBars.BarStaticItem();
            this.TextMoney = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.BarState = new DevExpress.XtraBars.BarStaticItem();
            this.barTools = new DevExpress.XtraBars.Bar();
            this.BtnSave = new DevExpress.XtraBars.BarButtonItem();
            this.BtnSearch = new DevExpress.XtraBars.BarButtonItem();
            this.CheckedGoInEditPattern = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.BarClearRow = new DevExpress.XtraBars.BarButtonItem();
            this.BarClearPage = new DevExpress.XtraBars.BarButtonItem();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.TabIndex = new DevExpress.XtraTab.XtraTabControl();
            this.tabGridShortcutBarDatas = new DevExpress.XtraTab.XtraTabPage();
            this.tabgridEqu = new DevExpress.XtraTab.XtraTabPage();
            this.tabGridStackable = new DevExpress.XtraTab.XtraTabPage();
            this.tabGridMaterialScienceDatas = new DevExpress.XtraTab.XtraTabPage();
            this.tabGridSubOccupationDatas = new DevExpress.XtraTab.XtraTabPage();
            this.tabGridQuestDatas = new DevExpress.XtraTab.XtraTabPage();
            this.tabGridEquipslotDatas = new DevExpress.XtraTab.XtraTabPage();
            this.tabGridCreEquipent = new DevExpress.XtraTab.XtraTabPage();
            this.tabGridCreItemsEx = new DevExpress.XtraTab.XtraTabPage();
            this.tabGridAvatarItems = new DevExpress.XtraTab.XtraTabPage();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tabGridCharacCargo = new DevExpress.XtraTab.XtraTabPage();
            this.tabGridAccountCargo = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabIndex)).BeginInit();
            this.TabIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barStatus,
            this.barTools});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BtnSearch,
            this.BtnSave,
            this.LabelNowCharacName,
            this.CheckedGoInEditPattern,
            this.TextMoney,
            this.BarState,
            this.BarClearRow,
            this.BarClearPage});
            this.barManager1.MaxItemId = 13;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.barManager1.StatusBar = this.barStatus;
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Status bar";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.LabelNowCharacName),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.TextMoney, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarState)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
            // 
            // LabelNowCharacName
            // 
            this.LabelNowCharacName.Caption = "...";
            this.LabelNowCharacName.Id = 2;
            this.LabelNowCharacName.Name = "LabelNowCharacName";
            // 
            // TextMoney
            // 
            this.TextMoney.Caption = "背包金币：";
            this.TextMoney.Edit = this.repositoryItemTextEdit1;
            this.TextMoney.Enabled = false;
            this.TextMoney.Id = 9;
            this.TextMoney.Name = "TextMoney";
            this.TextMoney.Size = new System.Drawing.Size(200, 0);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // BarState
            // 
            this.BarState.Caption = "...";
            this.BarState.Id = 10;
            this.BarState.Name = "BarState";
            // 
            // barTools
            // 
            this.barTools.BarName = "Custom 4";
            this.barTools.DockCol = 0;
            this.barTools.DockRow = 0;
            this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTools.FloatLocation = new System.Drawing.Point(0, 10);
            this.barTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BtnSearch, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.CheckedGoInEditPattern, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barTools.OptionsBar.AllowQuickCustomization = false;
            this.barTools.OptionsBar.DrawDragBorder = false;
            this.barTools.OptionsBar.RotateWhenVertical = false;
            this.barTools.OptionsBar.UseWholeRow = true;
            this.barTools.Text = "Custom 4";
            // 
            // BtnSave
            // 
            this.BtnSave.Caption = "保存";
            this.BtnSave.Id = 1;
            this.BtnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnSave.ImageOptions.Image")));
            this.BtnSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BtnSave.ImageOptions.LargeImage")));
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSaveClick);
            // 
            // BtnSearch
            // 
            this.BtnSearch.Caption = "查询选中角色";
            this.BtnSearch.Id = 0;
            this.BtnSearch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnSearch.ImageOptions.Image")));
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSearch_ItemClick);
            // 
            // CheckedGoInEditPattern
            // 
            this.CheckedGoInEditPattern.Caption = "进入编辑模式";
            this.CheckedGoInEditPattern.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.CheckedGoInEditPattern.Id = 8;
            this.CheckedGoInEditPattern.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("CheckedGoInEditPattern.ImageOptions.SvgImage")));
            this.CheckedGoInEditPattern.Name = "CheckedGoInEditPattern";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(925, 28);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 295);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(925, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 28);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 267);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(925, 28);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 267);
            // 
            // BarClearRow
            // 
            this.BarClearRow.Caption = "清空此行";
            this.BarClearRow.Id = 11;
            this.BarClearRow.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarClearRow.ImageOptions.SvgImage")));
            this.BarClearRow.Name = "BarClearRow";
            // 
            // BarClearPage
            // 
            this.BarClearPage.Caption = "清空此页";
            this.BarClearPage.Id = 12;
            this.BarClearPage.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarClearPage.ImageOptions.SvgImage")));
            this.BarClearPage.Name = "BarClearPage";
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressPanel1.Location = new System.Drawing.Point(0, 96);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(925, 199);
            this.progressPanel1.TabIndex = 9;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // TabIndex
            // 
            this.TabIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabIndex.Location = new System.Drawing.Point(0, 28);
            this.TabIndex.Name = "TabIndex";
            this.TabIndex.SelectedTabPage = this.tabGridShortcutBarDatas;
            this.TabIndex.Size = new System.Drawing.Size(925, 68);
            this.TabIndex.TabIndex = 10;
            this.TabIndex.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGridShortcutBarDatas,
            this.tabgridEqu,
            this.tabGridStackable,
            this.tabGridMaterialScienceDatas,
            this.tabGridSubOccupationDatas,
            this.tabGridQuestDatas,
            this.tabGridEquipslotDatas,
            this.tabGridCreEquipent,
            this.tabGridCreItemsEx,
            this.tabGridAvatarItems,
            this.tabGridCharacCargo,
            this.tabGridAccountCargo});
            // 
            // tabGridShortcutBarDatas
            // 
            this.tabGridShortcutBarDatas.Name = "tabGridShortcutBarDatas";
            this.tabGridShortcutBarDatas.Size = new System.Drawing.Size(923, 38);
            this.tabGridShortcutBarDatas.Text = "快捷栏";
            // 
            // tabgridEqu
            // 
            this.tabgridEqu.Name = "tabgridEqu";
            this.tabgridEqu.Size = new System.Drawing.Size(923, 38);
            this.tabgridEqu.Text = "装备";
            // 
            // tabGridStackable
            // 
            this.tabGridStackable.Name = "tabGridStackable";
            this.tabGridStackable.Size = new System.Drawing.Size(923, 38);
            this.tabGridStackable.Text = "消耗品";
            // 
            // tabGridMaterialScienceDatas
            // 
            this.tabGridMaterialScienceDatas.Name = "tabGridMaterialScienceDatas";
            this.tabGridMaterialScienceDatas.Size = new System.Drawing.Size(923, 38);
            this.tabGridMaterialScienceDatas.Text = "材料";
            // 
            // tabGridSubOccupationDatas
            // 
            this.tabGridSubOccupationDatas.Name = "tabGridSubOccupationDatas";
            this.tabGridSubOccupationDatas.Size = new System.Drawing.Size(923, 38);
            this.tabGridSubOccupationDatas.Text = "副职业";
            // 
            // tabGridQuestDatas
            // 
            this.tabGridQuestDatas.Name = "tabGridQuestDatas";
            this.tabGridQuestDatas.Size = new System.Drawing.Size(923, 38);
            this.tabGridQuestDatas.Text = "任务";
            // 
            // tabGridEquipslotDatas
            // 
            this.tabGridEquipslotDatas.Name = "tabGridEquipslotDatas";
            this.tabGridEquipslotDatas.Size = new System.Drawing.Size(923, 38);
            this.tabGridEquipslotDatas.Text = "  已穿戴";
            // 
            // tabGridCreEquipent
            // 
            this.tabGridCreEquipent.Name = "tabGridCreEquipent";
            this.tabGridCreEquipent.Size = new System.Drawing.Size(923, 38);
            this.tabGridCreEquipent.Text = "宠物装备";
            // 
            // tabGridCreItemsEx
            // 
            this.tabGridCreItemsEx.Name = "tabGridCreItemsEx";
            this.tabGridCreItemsEx.Size = new System.Drawing.Size(923, 38);
            this.tabGridCreItemsEx.Text = "宠物";
            // 
            // tabGridAvatarItems
            // 
            this.tabGridAvatarItems.Name = "tabGridAvatarItems";
            this.tabGridAvatarItems.Size = new System.Drawing.Size(923, 38);
            this.tabGridAvatarItems.Text = "时装";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarClearRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarClearPage, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // tabGridCharacCargo
            // 
            this.tabGridCharacCargo.Name = "tabGridCharacCargo";
            this.tabGridCharacCargo.Size = new System.Drawing.Size(923, 38);
            this.tabGridCharacCargo.Text = "角色仓库";
            // 
            // tabGridAccountCargo
            // 
            this.tabGridAccountCargo.Name = "tabGridAccountCargo";
            this.tabGridAccountCargo.Size = new System.Drawing.Size(923, 38);
            this.tabGridAccountCargo.Text = "账号仓库";
            // 
            // InventoryEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabIndex);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "InventoryEx";
            this.Size = new System.Drawing.Size(925, 318);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabIndex)).EndInit();
            this.TabIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barStatus;
        private DevExpress.XtraBars.Bar barTools;
        private DevExpress.XtraBars.BarButtonItem BtnSave;
        private DevExpress.XtraBars.BarButtonItem BtnSearch;
        private DevExpress.XtraBars.BarStaticItem LabelNowCharacName;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private new DevExpress.XtraTab.XtraTabControl TabIndex;
        private DevExpress.XtraTab.XtraTabPage tabGridShortcutBarDatas;
        private DevExpress.XtraTab.XtraTabPage tabgridEqu;
        private DevExpress.XtraTab.XtraTabPage tabGridStackable;
        private DevExpress.XtraTab.XtraTabPage tabGridMaterialScienceDatas;
        private DevExpress.XtraTab.XtraTabPage tabGridSubOccupationDatas;
        private DevExpress.XtraTab.XtraTabPage tabGridQuestDatas;
        private DevExpress.XtraTab.XtraTabPage tabGridEquipslotDatas;
        private DevExpress.XtraTab.XtraTabPage tabGridCreEquipent;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraBars.BarCheckItem CheckedGoInEditPattern;
        private DevExpress.XtraBars.BarEditItem TextMoney;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarStaticItem BarState;
        private DevExpress.XtraBars.BarButtonItem BarClearRow;
        private DevExpress.XtraBars.BarButtonItem BarClearPage;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraTab.XtraTabPage tabGridCreItemsEx;
        private DevExpress.XtraTab.XtraTabPage tabGridAvatarItems;
        private DevExpress.XtraTab.XtraTabPage tabGridCharacCargo;
        private DevExpress.XtraTab.XtraTabPage tabGridAccountCargo;
    }
}
