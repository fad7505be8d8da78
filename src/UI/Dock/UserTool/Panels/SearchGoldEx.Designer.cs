namespace GMTool.UI.Dock.UserTool.Panels
{
    partial class SearchGoldEx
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BtnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.textGoldNumber = new GMTool.UI.Exui.TextNumber(this.components);
            this.comSearchStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comSearchFrom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridEx1 = new GMTool.UI.Exui.Grids.GridEx();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textGoldNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comSearchStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comSearchFrom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.BtnSearch);
            this.panelControl1.Controls.Add(this.textGoldNumber);
            this.panelControl1.Controls.Add(this.comSearchStyle);
            this.panelControl1.Controls.Add(this.comSearchFrom);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(841, 47);
            this.panelControl1.TabIndex = 1;
            // 
            // BtnSearch
            // 
            this.BtnSearch.Location = new System.Drawing.Point(199, 12);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(86, 23);
            this.BtnSearch.TabIndex = 3;
            this.BtnSearch.Text = "查询";
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // textGoldNumber
            // 
            this.textGoldNumber.Location = new System.Drawing.Point(199, 13);
            this.textGoldNumber.Name = "textGoldNumber";
            this.textGoldNumber.Size = new System.Drawing.Size(89, 20);
            this.textGoldNumber.TabIndex = 2;
            this.textGoldNumber.Visible = false;
            // 
            // comSearchStyle
            // 
            this.comSearchStyle.EditValue = "全服前20名";
            this.comSearchStyle.Location = new System.Drawing.Point(82, 13);
            this.comSearchStyle.Name = "comSearchStyle";
            this.comSearchStyle.Properties.AllowFocused = false;
            this.comSearchStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comSearchStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comSearchStyle.Size = new System.Drawing.Size(111, 20);
            this.comSearchStyle.TabIndex = 1;
            // 
            // comSearchFrom
            // 
            this.comSearchFrom.EditValue = "背包";
            this.comSearchFrom.Location = new System.Drawing.Point(20, 13);
            this.comSearchFrom.Name = "comSearchFrom";
            this.comSearchFrom.Properties.AllowFocused = false;
            this.comSearchFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comSearchFrom.Properties.Items.AddRange(new object[] {
            "背包",
            "仓库",
            "邮件"});
            this.comSearchFrom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comSearchFrom.Size = new System.Drawing.Size(56, 20);
            this.comSearchFrom.TabIndex = 0;
            // 
            // gridEx1
            // 
            this.gridEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEx1.Location = new System.Drawing.Point(0, 47);
            this.gridEx1.Name = "gridEx1";
            this.gridEx1.Size = new System.Drawing.Size(841, 277);
            this.gridEx1.TabIndex = 2;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(0, 41);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(841, 280);
            this.progressPanel1.TabIndex = 3;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // SearchGoldEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.gridEx1);
            this.Controls.Add(this.panelControl1);
            this.Name = "SearchGoldEx";
            this.Size = new System.Drawing.Size(841, 324);
            this.Load += new System.EventHandler(this.SearchGoldEx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textGoldNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comSearchStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comSearchFrom.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton BtnSearch;
        private GMTool.UI.Exui.TextNumber textGoldNumber;
        private DevExpress.XtraEditors.ComboBoxEdit comSearchStyle;
        private DevExpress.XtraEditors.ComboBoxEdit comSearchFrom;
        private GMTool.UI.Exui.Grids.GridEx gridEx1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
    }
}
