/*
 * Checks four standalone windows: the Index home page and its loading-finish handler, the settings
 * control and how its saved default search reaches a new account screen, the SSH login form with
 * its saved login file, and the game-process picker. Handlers are reached through the controls'
 * buttons or, for a private event handler, through reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.UI.Dock;
using GMTool.UI.Dock.UserTool;
using GMTool.UI.Forms;
using MB;
using Xunit;

namespace GMTool.Tests
{
	public class ToolWindowsTests
	{
		[Fact]
		public void HomePageShowsTheHomeUrlAndBlocksThePortalAdminPage()
		{
			Ui.MainWindow();
			using (Index index = new Index())
			using (MessageBoxes boxes = new MessageBoxes())
			{
				AppCore.MainForm.Controls.Add(index);
				Ui.Until(() => Ui.Find<Label>(index) != null);
				Assert.Equal("http://www.gmportal.example", Ui.Find<Label>(index).Text);
				// The handler is private, so it is invoked by reflection with a null sender. A
				// page of another host is expected to pass silently, and the portal's admin page
				// to raise one message.
				MethodInfo finish = typeof(Index).GetMethod("WebView_OnLoadingFinish", BindingFlags.NonPublic | BindingFlags.Instance);
				finish.Invoke(index, new object[] { null, new LoadingFinishEventArgs { URL = "http://www.gameshop.example/pay" } });
				Assert.Empty(boxes.Texts);
				finish.Invoke(index, new object[] { null, new LoadingFinishEventArgs { URL = "http://gm.gmportal.example/admin" } });
				Ui.Until(() => boxes.Texts.Count == 1);
				Assert.Equal("", boxes.Texts[0]);
			}
		}

		[Fact]
		public void SettingsAreSavedAndGiveTheSearchBoxItsDefaultText()
		{
			Session.Login();
			string text = "张三" + DateTime.Now.Ticks % 100000;
			using (MessageBoxes boxes = new MessageBoxes())
			using (GMToolSetting settings = new GMToolSetting())
			{
				AppCore.MainForm.Controls.Add(settings);
				Ui.Find<TextEdit>(settings, t => t.Name == "textUserToolSeachEditText").Text = text;
				// The combo index is the SearchUserType value, so the enum's order must match the
				// combo's items.
				Ui.Find<ComboBoxEdit>(settings).SelectedIndex = (int)SearchUserType.UID;
				Ui.Find<SimpleButton>(settings).PerformClick();
				Ui.Until(() => boxes.Texts.Count > 0);
				Assert.Equal("", boxes.Texts[0]);
			}
			// the column keeps the text's GBK bytes, as the game's text columns do
			Assert.Equal(text.GbkToLatin1New(), Session.Scalar("SELECT DefautSearchUserText FROM gmtool_2021.gmtool_setting"));
			// The settings are read back as at start-up and put into GmtoolSet before UserToolsEx
			// is built, because the new screen is expected to take its default search text from
			// there.
			Task<Models.DnfSql.GMTool_2021.GMToolSetting> restart = new DnfCommon(null).GetGmtoolSettingAsync(null);
			Ui.Until(() => restart.IsCompleted);
			AppCore.CurrentGameData.GmtoolSet = restart.Result;
			Assert.Equal(SearchUserType.UID, restart.Result.DefautSearchUserType);
			using (UserToolsEx users = new UserToolsEx())
			{
				Assert.Equal(text, Ui.Find<TextEdit>(users, t => t.Name == "TextSearchUser").Text);
			}
		}

		[Fact]
		public void SshLoginOpensSftpAndShellAndAWrongPasswordIsRefused()
		{
			Ui.MainWindow();
			// Without the saved file the form is expected to start with root as the user. The
			// first, successful pass is expected to save gmssh and its password, which the second
			// pass then sees prefilled, so the order of the pairs matters.
			File.Delete(Path.Combine(AppCore.ConfPath, "sshUser.dt"));
			foreach (var (password, ok) in new[] { ("gmssh", true), ("wrong", false) })
			{
				using (MessageBoxes boxes = new MessageBoxes())
				using (FormOpenSsh form = new FormOpenSsh())
				{
					form.Show();
					Assert.Equal(ok ? "root|" : "gmssh|gmssh", Ui.Find<TextEdit>(form, t => t.Name == "Root").Text + "|" + Ui.Find<TextEdit>(form, t => t.Name == "Password").Text);
					Ui.Find<TextEdit>(form, t => t.Name == "IP").Text = "127.0.0.1";
					Ui.Find<TextEdit>(form, t => t.Name == "Root").Text = "gmssh";
					Ui.Find<TextEdit>(form, t => t.Name == "Password").Text = password;
					Ui.Find<SimpleButton>(form, b => b.Name == "BtnLogin").PerformClick();
					// Ends on either outcome: the form reaching OK, or a message box.
					Ui.Until(() => form.DialogResult == DialogResult.OK || boxes.Texts.Count > 0);
					Assert.Equal(ok, form.DialogResult == DialogResult.OK);
					if (ok)
					{
						// Reading a file over SFTP shows that the connection works; the session is
						// closed before the form is disposed.
						Assert.NotNull(form.Ssh.GetFile("/home/gmssh/.bashrc"));
						form.Ssh.CloseSsh();
					}
					else
					{
						Assert.StartsWith("服务器连接失败：", boxes.Texts[0]);
					}
				}
			}
		}

		[Fact]
		public void GameProcessChoiceReturnsTheChosenName()
		{
			using (FormSelectGmaePid form = new FormSelectGmaePid())
			{
				form.Show();
				// Clicking the form's button is expected to return dnf and set DialogResult to OK.
				Ui.Find<SimpleButton>(form).PerformClick();
				Assert.Equal("dnf", form.ResultPid);
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
		}
	}
}
