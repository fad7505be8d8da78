using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GMTool.Common;

namespace GMTool.UI.Dock.UserTool
{
	// Token: 0x02000170 RID: 368
	public class FormUpdatePassword : XtraForm
	{
		// Token: 0x06000ACE RID: 2766 RVA: 0x00018963 File Offset: 0x00016B63
		public FormUpdatePassword()
		{
			this.InitializeComponent();
			this.Load += this.FormUpdatePassword_Load;
		}

		// Token: 0x06000ACF RID: 2767 RVA: 0x000C5E94 File Offset: 0x000C4094
		private void FormUpdatePassword_Load(object sender, EventArgs e)
		{
			this.textEdit1.Text = Models.DnfSql.GMTool_2021.CdkModel.GetRandomString(10, true, true, true, true, null);
		}

		// Token: 0x06000AD0 RID: 2768 RVA: 0x00005B3F File Offset: 0x00003D3F
		private void simpleButton3_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		// Token: 0x06000AD1 RID: 2769 RVA: 0x000C5EF4 File Offset: 0x000C40F4
		private void simpleButton1_Click(object sender, EventArgs e)
		{
			this.textEdit1.Text = Models.DnfSql.GMTool_2021.CdkModel.GetRandomString(10, true, true, true, true, null);
		}

		// Token: 0x06000AD2 RID: 2770 RVA: 0x000C5F54 File Offset: 0x000C4154
		private void simpleButton2_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.textEdit1.Text))
			{
				AppCore.ShowMsg("", true, this);
				return;
			}
			this.string_0 = this.textEdit1.Text;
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

		// Token: 0x06000AD4 RID: 2772 RVA: 0x00007924 File Offset: 0x00005B24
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

		// Token: 0x0400080E RID: 2062
		internal string string_0;

		// Token: 0x0400080F RID: 2063
		private LabelControl labelControl1;

		// Token: 0x04000810 RID: 2064
		private TextEdit textEdit1;

		// Token: 0x04000811 RID: 2065
		private SimpleButton simpleButton1;

		// Token: 0x04000812 RID: 2066
		private SimpleButton simpleButton2;

		// Token: 0x04000813 RID: 2067
		private SimpleButton simpleButton3;

		// Token: 0x04000814 RID: 2068
		private IContainer components = null;
	}
}
