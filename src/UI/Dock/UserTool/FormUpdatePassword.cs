/*
 * A modal dialog that offers a random 10-character password, which the user can edit or
 * regenerate. On confirm it exposes the text through NewPassword and returns DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GMTool.Common;

namespace GMTool.UI.Dock.UserTool
{
	public class FormUpdatePassword : XtraForm
	{
		public FormUpdatePassword()
		{
			this.InitializeComponent();
			this.Load += this.FormUpdatePassword_Load;
		}

		private void FormUpdatePassword_Load(object sender, EventArgs e)
		{
			this.textEdit1.Text = Models.DnfSql.GMTool_2021.CdkModel.GetRandomString(10, true, true, true, true, null);
		}

		private void simpleButton3_Click(object sender, EventArgs e)
		{
			// Closing this way leaves NewPassword unset. Under ShowDialog the caller gets Cancel.
			base.Close();
		}

		private void simpleButton1_Click(object sender, EventArgs e)
		{
			this.textEdit1.Text = Models.DnfSql.GMTool_2021.CdkModel.GetRandomString(10, true, true, true, true, null);
		}

		private void simpleButton2_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.textEdit1.Text))
			{
				AppCore.ShowMsg("", true, this);
				return;
			}
			// An empty box is rejected above, so after OK NewPassword is never empty. Setting
			// DialogResult closes the form when it was shown with ShowDialog.
			this.NewPassword = this.textEdit1.Text;
			base.DialogResult = DialogResult.OK;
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
			this.labelControl1 = new LabelControl();
			this.textEdit1 = new TextEdit();
			this.simpleButton1 = new SimpleButton();
			this.simpleButton2 = new SimpleButton();
			this.simpleButton3 = new SimpleButton();
			((ISupportInitialize)this.textEdit1.Properties).BeginInit();
			base.SuspendLayout();
			this.labelControl1.Location = new global::System.Drawing.Point(12, 27);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new global::System.Drawing.Size(48, 14);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "新密码：";
			this.textEdit1.Location = new global::System.Drawing.Point(66, 24);
			this.textEdit1.Name = "textEdit1";
			this.textEdit1.Size = new global::System.Drawing.Size(242, 20);
			this.textEdit1.TabIndex = 1;
			this.simpleButton1.Location = new global::System.Drawing.Point(314, 22);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new global::System.Drawing.Size(75, 23);
			this.simpleButton1.TabIndex = 2;
			this.simpleButton1.Text = "随机生成";
			this.simpleButton1.Click += this.simpleButton1_Click;
			this.simpleButton2.Location = new global::System.Drawing.Point(233, 86);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new global::System.Drawing.Size(75, 27);
			this.simpleButton2.TabIndex = 3;
			this.simpleButton2.Text = "确认";
			this.simpleButton2.Click += this.simpleButton2_Click;
			this.simpleButton3.Location = new global::System.Drawing.Point(314, 86);
			this.simpleButton3.Name = "simpleButton3";
			this.simpleButton3.Size = new global::System.Drawing.Size(75, 27);
			this.simpleButton3.TabIndex = 4;
			this.simpleButton3.Text = "取消";
			this.simpleButton3.Click += this.simpleButton3_Click;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(401, 125);
			base.Controls.Add(this.simpleButton3);
			base.Controls.Add(this.simpleButton2);
			base.Controls.Add(this.simpleButton1);
			base.Controls.Add(this.textEdit1);
			base.Controls.Add(this.labelControl1);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "FormUpdatePassword";
			this.Text = "修改密码";
			((ISupportInitialize)this.textEdit1.Properties).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		internal string NewPassword;

		private LabelControl labelControl1;

		private TextEdit textEdit1;

		private SimpleButton simpleButton1;

		private SimpleButton simpleButton2;

		private SimpleButton simpleButton3;

		private IContainer components = null;
	}
}
