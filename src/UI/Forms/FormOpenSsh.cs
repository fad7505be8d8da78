/*
 * Collects a server address, account and password for a login, prefilled from saved settings on
 * load. The login button checks the fields, then builds an SshHelper in a background task and
 * opens its FTP side before its SSH side. On success the credentials are saved, the helper is kept
 * in Ssh for the caller, and the dialog closes with OK.
 */
using GMTool.Models;
using GMTool.Models.Conf;
using GMTool.PublicClass;
using System;
using System.Threading.Tasks;

namespace GMTool.UI.Forms
{
	public class FormOpenSsh : global::DevExpress.XtraEditors.XtraForm
	{
		public FormOpenSsh()
		{
			this.InitializeComponent();
		}

		private void FormOpenSsh_Load(object sender, EventArgs e)
		{
			SshUserData sshUserData = ConfCommon.GetSshUserData();
			// Without saved data the password box starts empty, so the user must type one before
			// login passes the checks below.
			if (sshUserData != null)
			{
				this.IP.Text = sshUserData.IP;
				this.Root.Text = sshUserData.Root;
				this.Password.Text = sshUserData.Password;
			}
			else
			{
				this.IP.Text = "127.0.0.1";
				this.Root.Text = "root";
			}
		}

		private async void BtnLogin_Click(object sender, EventArgs e)
		{
			SshUserData userData = new SshUserData
			{
				IP = this.IP.Text,
				Password = this.Password.Text,
				Root = this.Root.Text
			};
			// The fields are checked in order and only the first empty one is reported; the form
			// stays enabled so the user can correct it.
			if (String.IsNullOrEmpty(userData.IP))
			{
				AppCore.ShowMsg("", true, null);
			}
			else if (String.IsNullOrEmpty(userData.Root))
			{
				AppCore.ShowMsg("", true, null);
			}
			else if (String.IsNullOrEmpty(userData.Password))
			{
				AppCore.ShowMsg("", true, null);
			}
			else
			{
				this.marqueeProgressBarControl1.Visible = true;
				// The whole form stays disabled until the attempt ends, so a second click cannot
				// start a parallel connection.
				base.Enabled = false;
				if (await Task.Run<bool>(() => this.ConnectServer(userData)))
				{
					ConfCommon.SaveSshUserData(userData);
					base.DialogResult = global::System.Windows.Forms.DialogResult.OK;
				}
				else
				{
					this.marqueeProgressBarControl1.Visible = false;
					base.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Runs synchronously on the thread-pool thread given by Task.Run and returns an already
		/// completed task; an exception from creating or opening the helper is shown and becomes
		/// false.
		/// </summary>
		private Task<bool> ConnectServer(SshUserData userData)
		{
			try
			{
				this.Ssh = new SshHelper(userData);
				this.Ssh.OpenFtp();
				this.Ssh.OpenSsh();
				return Task.FromResult<bool>(true);
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg("服务器连接失败：" + ex.Message, true, this);
			}
			return Task.FromResult<bool>(false);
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
			this.labelControl1 = new global::DevExpress.XtraEditors.LabelControl();
			this.IP = new global::DevExpress.XtraEditors.TextEdit();
			this.BtnLogin = new global::DevExpress.XtraEditors.SimpleButton();
			this.Root = new global::DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new global::DevExpress.XtraEditors.LabelControl();
			this.Password = new global::DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new global::DevExpress.XtraEditors.LabelControl();
			this.Port = new global::DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new global::DevExpress.XtraEditors.LabelControl();
			this.marqueeProgressBarControl1 = new global::DevExpress.XtraEditors.MarqueeProgressBarControl();
			((global::System.ComponentModel.ISupportInitialize)this.IP.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.Root.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.Password.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.Port.Properties).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.marqueeProgressBarControl1.Properties).BeginInit();
			base.SuspendLayout();
			this.labelControl1.Location = new global::System.Drawing.Point(71, 24);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new global::System.Drawing.Size(59, 14);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "服务器IP：";
			this.IP.EditValue = "127.0.0.1";
			this.IP.Location = new global::System.Drawing.Point(136, 21);
			this.IP.Name = "IP";
			this.IP.Size = new global::System.Drawing.Size(179, 20);
			this.IP.TabIndex = 1;
			this.BtnLogin.Location = new global::System.Drawing.Point(136, 137);
			this.BtnLogin.Name = "BtnLogin";
			this.BtnLogin.Size = new global::System.Drawing.Size(179, 32);
			this.BtnLogin.TabIndex = 2;
			this.BtnLogin.Text = "登陆";
			this.BtnLogin.Click += this.BtnLogin_Click;
			this.Root.Location = new global::System.Drawing.Point(136, 47);
			this.Root.Name = "Root";
			this.Root.Size = new global::System.Drawing.Size(179, 20);
			this.Root.TabIndex = 4;
			this.labelControl2.Location = new global::System.Drawing.Point(71, 50);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new global::System.Drawing.Size(60, 14);
			this.labelControl2.TabIndex = 3;
			this.labelControl2.Text = "登陆账号：";
			this.Password.Location = new global::System.Drawing.Point(136, 73);
			this.Password.Name = "Password";
			this.Password.Properties.PasswordChar = '*';
			this.Password.Size = new global::System.Drawing.Size(179, 20);
			this.Password.TabIndex = 6;
			this.labelControl3.Location = new global::System.Drawing.Point(71, 76);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new global::System.Drawing.Size(60, 14);
			this.labelControl3.TabIndex = 5;
			this.labelControl3.Text = "登陆密码：";
			this.Port.EditValue = "22";
			this.Port.Enabled = false;
			this.Port.Location = new global::System.Drawing.Point(136, 99);
			this.Port.Name = "Port";
			this.Port.Size = new global::System.Drawing.Size(179, 20);
			this.Port.TabIndex = 8;
			this.labelControl4.Location = new global::System.Drawing.Point(95, 102);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new global::System.Drawing.Size(36, 14);
			this.labelControl4.TabIndex = 7;
			this.labelControl4.Text = "端口：";
			this.marqueeProgressBarControl1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
			this.marqueeProgressBarControl1.Location = new global::System.Drawing.Point(0, 187);
			this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
			this.marqueeProgressBarControl1.Size = new global::System.Drawing.Size(419, 21);
			this.marqueeProgressBarControl1.TabIndex = 9;
			this.marqueeProgressBarControl1.Visible = false;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(419, 208);
			base.Controls.Add(this.marqueeProgressBarControl1);
			base.Controls.Add(this.Port);
			base.Controls.Add(this.labelControl4);
			base.Controls.Add(this.Password);
			base.Controls.Add(this.labelControl3);
			base.Controls.Add(this.Root);
			base.Controls.Add(this.labelControl2);
			base.Controls.Add(this.BtnLogin);
			base.Controls.Add(this.IP);
			base.Controls.Add(this.labelControl1);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Name = "FormOpenSsh";
			this.Text = "登陆服务器";
			base.Load += this.FormOpenSsh_Load;
			((global::System.ComponentModel.ISupportInitialize)this.IP.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.Root.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.Password.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.Port.Properties).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.marqueeProgressBarControl1.Properties).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Set by ConnectServer; after an OK result it holds the opened helper.
		/// </summary>
		public SshHelper Ssh;

		private global::DevExpress.XtraEditors.LabelControl labelControl1;

		private global::DevExpress.XtraEditors.TextEdit IP;

		private global::DevExpress.XtraEditors.SimpleButton BtnLogin;

		private global::DevExpress.XtraEditors.TextEdit Root;

		private global::DevExpress.XtraEditors.LabelControl labelControl2;

		private global::DevExpress.XtraEditors.TextEdit Password;

		private global::DevExpress.XtraEditors.LabelControl labelControl3;

		private global::DevExpress.XtraEditors.TextEdit Port;

		private global::DevExpress.XtraEditors.LabelControl labelControl4;

		private global::DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;

		private global::System.ComponentModel.IContainer components = null;
	}
}
