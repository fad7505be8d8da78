using System.Windows.Forms;
using DevExpress.XtraEditors;
using GMTool.Models;
using GMTool.UI.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace GMTool.Tests
{
	public class LoginTests
	{
		private static FormLoginSql OpenLogin(string password)
		{
			Ui.MainWindow();
			ConfCommon.Init();
			FormLoginSql form = new FormLoginSql();
			form.Show();
			Ui.Find<ComboBoxEdit>(form).Text = "127.0.0.1";
			Ui.Find<TextEdit>(form, t => t.Name == "Port").Text = "3306";
			Ui.Find<TextEdit>(form, t => t.Name == "User").Text = "gmtool";
			Ui.Find<TextEdit>(form, t => t.Name == "Password").Text = password;
			return form;
		}

		[Fact]
		public void LoginSetsNowSqlAndCreatesTheToolDatabase()
		{
			using (FormLoginSql form = OpenLogin("gmtool"))
			{
				Ui.Find<SimpleButton>(form).PerformClick();
				Ui.Until(() => form.DialogResult == DialogResult.OK);
			}
			Assert.Equal("127.0.0.1", AppCore.NowSql.IP);
			Assert.True(AppCore.SqlUserData.ContainsKey("127.0.0.1"));
			Ui.Until(() => AppCore.CurrentGameData?.GmtoolSet != null);
			using (MySqlConnection conn = AppCore.NowSql.GetConn)
			{
				conn.Open();
				// All three named tables must exist in gmtool_2021 for the count to be 3; MySQL
				// returns COUNT(*) as a 64-bit value, hence 3L.
				var count = new MySqlCommand("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = 'gmtool_2021' AND table_name IN ('gmtool_setting', 'pvf_item', 'game_items')", conn).ExecuteScalar();
				Assert.Equal(3L, count);
			}
		}

		[Fact]
		public void WrongPasswordShowsTheErrorAndKeepsTheDialog()
		{
			using (MessageBoxes boxes = new MessageBoxes())
			using (FormLoginSql form = OpenLogin("wrong"))
			{
				Ui.Find<SimpleButton>(form).PerformClick();
				Ui.Until(() => boxes.Texts.Count > 0);
				Assert.StartsWith("数据库连接失败", boxes.Texts[0]);
				Assert.Equal(DialogResult.None, form.DialogResult);
				Assert.True(form.Enabled);
			}
		}
	}
}
