/*
 * Lists the saved connections by IP and fills the fields from the chosen one. On login it tests
 * the typed settings by opening and closing a connection. A working connection is saved through
 * ConfCommon, made current in AppCore.NowSql and used to set up the tool's data in d_taiwan. Only
 * if that setup succeeds is the server status shown and the dialog closed with OK.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GMTool.Models;
using GMTool.Models.Conf;
using GMTool.Models.DnfSql.Enums;
using SqlSugar;

namespace GMTool.UI.Forms
{
	/// <summary>
	/// Database login: pick a saved connection or type one, connect, then set up the tool's data.
	/// </summary>
	public class FormLoginSql : XtraForm
	{
		public FormLoginSql()
		{
			// Handlers are hooked before index 0 is selected, so the first saved connection fills
			// the fields at once.
			this.InitializeComponent();
			foreach (string ip in AppCore.SqlUserData.Keys)
			{
				this.IP.Properties.Items.Add(ip);
			}
			this.IP.SelectedIndexChanged += this.IP_SelectedIndexChanged;
			this.BtnLogin.Click += this.BtnLogin_Click;
			if (this.IP.Properties.Items.Count > 0)
			{
				this.IP.SelectedIndex = 0;
			}
		}

		private void IP_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A typed IP with no saved entry leaves the other fields unchanged.
			if (AppCore.SqlUserData.TryGetValue(this.IP.Text, out SqlUserData data))
			{
				this.Port.Text = data.Port.ToString();
				this.User.Text = data.User;
				this.Password.Text = data.Passd;
			}
		}

		private async void BtnLogin_Click(object sender, EventArgs e)
		{
			SqlUserData data = new SqlUserData
			{
				IP = this.IP.Text,
				Port = this.Port.Text.ObjToInt(),
				User = this.User.Text,
				Passd = this.Password.Text
			};
			base.Enabled = false;
			try
			{
				// The connection only proves the settings work; it is closed again at once.
				using (var conn = data.GetConn)
				{
					await conn.OpenAsync();
				}
			}
			catch (Exception ex)
			{
				base.Enabled = true;
				AppCore.ShowMsg("数据库连接失败：" + ex.Message, true, this);
				return;
			}
			// Saving comes only after a successful connection, so failed attempts are never
			// stored.
			await ConfCommon.UpdateSqlUserDataAsync(data);
			AppCore.NowSql = data;
			// A false result keeps the dialog open, and the form is re-enabled below.
			if (await new DnfCommon(null).InitGmtoolDataAsync(data.Db(Database.d_taiwan)))
			{
				AppCore.ShowStatus(await new DnfCommon(data.Db(Database.d_taiwan, null, true)).GetServerStatusText());
				base.DialogResult = DialogResult.OK;
			}
			base.Enabled = true;
		}

		private void InitializeComponent()
		{
			this.IP = new ComboBoxEdit();
			this.Port = new TextEdit();
			this.User = new TextEdit();
			this.Password = new TextEdit();
			this.BtnLogin = new SimpleButton();
			string[] captions = { "服务器IP：", "端口：", "用户名：", "密码：" };
			Control[] boxes = { this.IP, this.Port, this.User, this.Password };
			for (int i = 0; i < boxes.Length; i++)
			{
				base.Controls.Add(new LabelControl { Text = captions[i], Location = new Point(40, 24 + i * 34) });
				boxes[i].Location = new Point(130, 21 + i * 34);
				boxes[i].Size = new Size(200, 20);
				base.Controls.Add(boxes[i]);
			}
			this.IP.Name = "IP";
			this.Port.Name = "Port";
			this.User.Name = "User";
			this.Password.Name = "Password";
			this.Password.Properties.PasswordChar = '*';
			this.BtnLogin.Name = "BtnLogin";
			this.BtnLogin.Text = "登录";
			this.BtnLogin.Location = new Point(130, 160);
			this.BtnLogin.Size = new Size(200, 30);
			base.Controls.Add(this.BtnLogin);
			base.AcceptButton = this.BtnLogin;
			base.ClientSize = new Size(380, 215);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormLoginSql";
			this.Text = "登录数据库";
		}

		private ComboBoxEdit IP;

		private TextEdit Port;

		private TextEdit User;

		private TextEdit Password;

		private SimpleButton BtnLogin;
	}
}
