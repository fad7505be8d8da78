/*
 * Lets the user set which account search type the Enter key runs by default and the default text
 * for the search box, both held on AppCore.CurrentGameData.GmtoolSet. The constructor fills the
 * combo from the SearchUserType enum and shows the current values. The save handler writes them
 * back, refreshes the account dock if it is open, and then persists the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.PublicClass;

namespace GMTool.UI.Dock
{
	public class GMToolSetting : DevExpress.XtraEditors.XtraUserControl
	{
		public GMToolSetting()
		{
			this.InitializeComponent();
			// Item position doubles as the enum's numeric value in both directions: the stored
			// type is cast to an index here, and on save SelectedIndex is cast back, so list order
			// must match the enum values starting at 0.
			List<EnumberEntity> list = EnumberHelper.EnumToList<SearchUserType>();
			foreach (EnumberEntity enumberEntity in list)
			{
				this.ComBoUserToolSearchEditDownPressStyle.Properties.Items.Add(enumberEntity.EnumName);
			}
			this.ComBoUserToolSearchEditDownPressStyle.SelectedIndex = (int)AppCore.CurrentGameData.GmtoolSet.DefautSearchUserType;
			this.textUserToolSeachEditText.Text = AppCore.CurrentGameData.GmtoolSet.DefautSearchUserText;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private async void BtnSave_Click(object sender, EventArgs e)
		{
			// Any failure during conversion, the refresh or the save is caught below, and its
			// message is shown instead of the confirmation.
			try
			{
				AppCore.CurrentGameData.GmtoolSet.DefautSearchUserType = (SearchUserType)this.ComBoUserToolSearchEditDownPressStyle.SelectedIndex;
				AppCore.CurrentGameData.GmtoolSet.DefautSearchUserText = StrHelper.GbkToLatin1New(this.textUserToolSeachEditText.Text);
				// The account dock may not have been created yet, so the refresh is skipped in
				// that case.
				if (AppCore.MainForm.DockUser != null)
				{
					AppCore.MainForm.DockUser.SetDefautSearchEditText();
				}
				DnfCommon dnfCommon = new DnfCommon(null);
				await dnfCommon.SaveGmtoolSetting();
				AppCore.ShowMsg("", false, null);
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true, null);
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(GMToolSetting));
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.textUserToolSeachEditText = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.ComBoUserToolSearchEditDownPressStyle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.BtnSave = new DevExpress.XtraEditors.SimpleButton();
			((ISupportInitialize)this.panelControl1).BeginInit();
			this.panelControl1.SuspendLayout();
			((ISupportInitialize)this.groupControl1).BeginInit();
			this.groupControl1.SuspendLayout();
			((ISupportInitialize)this.textUserToolSeachEditText.Properties).BeginInit();
			((ISupportInitialize)this.ComBoUserToolSearchEditDownPressStyle.Properties).BeginInit();
			((ISupportInitialize)this.panelControl2).BeginInit();
			this.panelControl2.SuspendLayout();
			base.SuspendLayout();
			this.panelControl1.Controls.Add(this.groupControl1);
			this.panelControl1.Dock = DockStyle.Top;
			this.panelControl1.Location = new global::System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new global::System.Drawing.Size(888, 122);
			this.panelControl1.TabIndex = 0;
			this.groupControl1.Controls.Add(this.textUserToolSeachEditText);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.ComBoUserToolSearchEditDownPressStyle);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Dock = DockStyle.Left;
			this.groupControl1.Location = new global::System.Drawing.Point(2, 2);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new global::System.Drawing.Size(420, 118);
			this.groupControl1.TabIndex = 1;
			this.groupControl1.Text = "账号管理 搜索框设定";
			this.textUserToolSeachEditText.Location = new global::System.Drawing.Point(152, 40);
			this.textUserToolSeachEditText.Name = "textUserToolSeachEditText";
			this.textUserToolSeachEditText.Size = new global::System.Drawing.Size(193, 20);
			this.textUserToolSeachEditText.TabIndex = 3;
			this.labelControl2.Location = new global::System.Drawing.Point(26, 43);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new global::System.Drawing.Size(120, 14);
			this.labelControl2.TabIndex = 2;
			this.labelControl2.Text = "搜索框默认搜索内容：";
			this.ComBoUserToolSearchEditDownPressStyle.Location = new global::System.Drawing.Point(152, 72);
			this.ComBoUserToolSearchEditDownPressStyle.Name = "ComBoUserToolSearchEditDownPressStyle";
			this.ComBoUserToolSearchEditDownPressStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.ComBoUserToolSearchEditDownPressStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.ComBoUserToolSearchEditDownPressStyle.Size = new global::System.Drawing.Size(193, 20);
			this.ComBoUserToolSearchEditDownPressStyle.TabIndex = 1;
			this.labelControl1.Location = new global::System.Drawing.Point(14, 75);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new global::System.Drawing.Size(132, 14);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "搜索框回车键默认搜索：";
			this.panelControl2.Controls.Add(this.BtnSave);
			this.panelControl2.Dock = DockStyle.Bottom;
			this.panelControl2.Location = new global::System.Drawing.Point(0, 407);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new global::System.Drawing.Size(888, 56);
			this.panelControl2.TabIndex = 1;
			this.BtnSave.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.BtnSave.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("BtnSave.ImageOptions.SvgImage");
			this.BtnSave.Location = new global::System.Drawing.Point(658, 8);
			this.BtnSave.Name = "BtnSave";
			this.BtnSave.Size = new global::System.Drawing.Size(211, 42);
			this.BtnSave.TabIndex = 0;
			this.BtnSave.Text = "保存设置";
			this.BtnSave.Click += new global::System.EventHandler(this.BtnSave_Click);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.panelControl2);
			base.Controls.Add(this.panelControl1);
			base.Name = "GMToolSetting";
			base.Size = new global::System.Drawing.Size(888, 463);
			((ISupportInitialize)this.panelControl1).EndInit();
			this.panelControl1.ResumeLayout(false);
			((ISupportInitialize)this.groupControl1).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((ISupportInitialize)this.textUserToolSeachEditText.Properties).EndInit();
			((ISupportInitialize)this.ComBoUserToolSearchEditDownPressStyle.Properties).EndInit();
			((ISupportInitialize)this.panelControl2).EndInit();
			this.panelControl2.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private IContainer components = null;

		private PanelControl panelControl1;

		private GroupControl groupControl1;

		private ComboBoxEdit ComBoUserToolSearchEditDownPressStyle;

		private LabelControl labelControl1;

		private TextEdit textUserToolSeachEditText;

		private LabelControl labelControl2;

		private PanelControl panelControl2;

		private SimpleButton BtnSave;
	}
}
