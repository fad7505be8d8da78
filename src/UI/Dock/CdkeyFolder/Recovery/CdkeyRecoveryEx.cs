/*
 * Edits the two CDK recovery settings held in `AppCore.CurrentGameData.GmtoolSet`: the recovery
 * style and the recovery item number. The constructor fills the combo with the
 * `CdkeyRecoveryStyle` names and shows the current values. Save writes them back and persists them
 * with `SaveGmtoolSetting`.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.PublicClass;
using GMTool.UI.Exui;
using SqlSugar;

namespace GMTool.UI.Dock.CdkeyFolder.Recovery
{
	/// <summary>
	/// Cdkey回收: the recovery settings of the CDKs (CdkeyRecoveryType, CdkeyRecoveryItemNumber of the
	/// GMTool settings), saved with the tool's own settings.
	/// </summary>
	public class CdkeyRecoveryEx : XtraUserControl
	{
		public CdkeyRecoveryEx()
		{
			this.InitializeComponent();
			foreach (EnumberEntity entity in EnumberHelper.EnumToList<CdkeyRecoveryStyle>())
			{
				this.ComRecoveryStyle.Properties.Items.Add(entity.EnumName);
			}
			// The enum value is used directly as the combo index. The list order must therefore
			// match enum values numbered from 0.
			this.ComRecoveryStyle.SelectedIndex = (int)AppCore.CurrentGameData.GmtoolSet.CdkeyRecoveryType;
			this.textRecoveryItemNumber.Text = AppCore.CurrentGameData.GmtoolSet.CdkeyRecoveryItemNumber.ToString();
		}

		private async void BtnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// The selected index is cast straight back to the enum, the reverse of the mapping
				// in the constructor.
				AppCore.CurrentGameData.GmtoolSet.CdkeyRecoveryType = (CdkeyRecoveryStyle)this.ComRecoveryStyle.SelectedIndex;
				AppCore.CurrentGameData.GmtoolSet.CdkeyRecoveryItemNumber = this.textRecoveryItemNumber.Text.ObjToInt();
				// The new values are already in memory before the save. If the save throws, they
				// stay changed and only the error is shown.
				await new DnfCommon(null).SaveGmtoolSetting();
				AppCore.ShowStatus("Cdkey回收设置已保存");
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true);
			}
		}

		private void InitializeComponent()
		{
			this.groupControl1 = new GroupControl();
			this.labelControl1 = new LabelControl();
			this.ComRecoveryStyle = new ComboBoxEdit();
			this.labelControl2 = new LabelControl();
			this.textRecoveryItemNumber = new TextNumber();
			this.BtnSave = new SimpleButton();
			this.groupControl1.SuspendLayout();
			base.SuspendLayout();
			this.groupControl1.Controls.Add(this.BtnSave);
			this.groupControl1.Controls.Add(this.textRecoveryItemNumber);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.ComRecoveryStyle);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Dock = DockStyle.Top;
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(600, 150);
			this.groupControl1.Text = "Cdkey回收设置";
			this.labelControl1.Location = new System.Drawing.Point(26, 43);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Text = "回收方式：";
			this.ComRecoveryStyle.Location = new System.Drawing.Point(130, 40);
			this.ComRecoveryStyle.Name = "ComRecoveryStyle";
			this.ComRecoveryStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComRecoveryStyle.Size = new System.Drawing.Size(193, 20);
			this.labelControl2.Location = new System.Drawing.Point(26, 75);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Text = "回收道具数量：";
			this.textRecoveryItemNumber.Location = new System.Drawing.Point(130, 72);
			this.textRecoveryItemNumber.Name = "textRecoveryItemNumber";
			this.textRecoveryItemNumber.Size = new System.Drawing.Size(193, 20);
			this.BtnSave.Location = new System.Drawing.Point(130, 106);
			this.BtnSave.Name = "BtnSave";
			this.BtnSave.Size = new System.Drawing.Size(193, 30);
			this.BtnSave.Text = "保存设置";
			this.BtnSave.Click += this.BtnSave_Click;
			base.Controls.Add(this.groupControl1);
			base.Name = "CdkeyRecoveryEx";
			base.Size = new System.Drawing.Size(600, 400);
			this.groupControl1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private GroupControl groupControl1;

		private LabelControl labelControl1;

		private ComboBoxEdit ComRecoveryStyle;

		private LabelControl labelControl2;

		private TextNumber textRecoveryItemNumber;

		private SimpleButton BtnSave;
	}
}
