/*
 * Asks which game process name to use. The two check boxes share radio group 0, so one is selected
 * at a time, and OK stores "dnf" if the first is checked, otherwise "DNF_New", in ResultPid.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;

namespace GMTool.UI.Forms
{
	public class FormSelectGmaePid : DevExpress.XtraEditors.XtraForm
	{
		public FormSelectGmaePid()
		{
			this.InitializeComponent();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			this.ResultPid = (this.checkEdit1.Checked ? "dnf" : "DNF_New");
			base.DialogResult = global::System.Windows.Forms.DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.checkEdit1 = new CheckEdit();
			this.checkEdit2 = new CheckEdit();
			this.btnOk = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)this.checkEdit1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.checkEdit2.Properties).BeginInit();
			base.SuspendLayout();
			this.checkEdit1.EditValue = true;
			this.checkEdit1.Location = new global::System.Drawing.Point(52, 12);
			this.checkEdit1.Name = "checkEdit1";
			this.checkEdit1.Properties.AllowFocused = false;
			this.checkEdit1.Properties.Caption = "Dnf.exe";
			this.checkEdit1.Properties.CheckBoxOptions.Style = CheckBoxStyle.CheckBox;
			this.checkEdit1.Properties.RadioGroupIndex = 0;
			this.checkEdit1.Size = new global::System.Drawing.Size(153, 20);
			this.checkEdit1.TabIndex = 0;
			this.checkEdit2.Location = new global::System.Drawing.Point(52, 40);
			this.checkEdit2.Name = "checkEdit2";
			this.checkEdit2.Properties.AllowFocused = false;
			this.checkEdit2.Properties.Caption = "Dnf_New.exe (Win10)";
			this.checkEdit2.Properties.CheckBoxOptions.Style = CheckBoxStyle.CheckBox;
			this.checkEdit2.Properties.RadioGroupIndex = 0;
			this.checkEdit2.Size = new global::System.Drawing.Size(153, 20);
			this.checkEdit2.TabIndex = 1;
			this.checkEdit2.TabStop = false;
			this.btnOk.Location = new global::System.Drawing.Point(52, 68);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new global::System.Drawing.Size(153, 30);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "确定";
			this.btnOk.Click += this.btnOk_Click;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(231, 111);
			base.ControlBox = false;
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.checkEdit2);
			base.Controls.Add(this.checkEdit1);
			base.Name = "FormSelectGmaePid";
			this.Text = "选择游戏进程";
			((System.ComponentModel.ISupportInitialize)this.checkEdit1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.checkEdit2.Properties).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Null until btnOk is clicked.
		/// </summary>
		public string ResultPid;

		private CheckEdit checkEdit1;

		private CheckEdit checkEdit2;

		private SimpleButton btnOk;

		private System.ComponentModel.IContainer components = null;
	}
}
