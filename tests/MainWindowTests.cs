/*
 * Checks the main window's left pane and its guard on screens that need the database. The first
 * test expects ten ButtonItems, clicks 首页 until Index shows, and expects Tag 1 on that button
 * alone as the mark of the selected one. The second clears AppCore.NowSql and expects both 账号管理
 * and the GMToolSetting menu item to bring up FormLoginSql with no message box. Its finally block
 * puts the saved login back so later tests keep their connection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GMTool.Models;
using GMTool.Models.Conf;
using GMTool.UI.Dock;
using GMTool.UI.Forms;
using GMTool.UI.LeftPans;
using GMTool.UI.LeftPans.Exui;
using Xunit;

namespace GMTool.Tests
{
	public class MainWindowTests
	{
		[Fact]
		public void LeftButtonShowsItsScreenAndMarksItSelected()
		{
			NewTools main = Ui.MainWindow();
			LeftPan leftPan = Ui.Find<LeftPan>(main);
			Assert.Equal(10, leftPan.Controls.OfType<ButtonItem>().Count());
			ButtonItem home = leftPan.Controls.OfType<ButtonItem>().Single(b => b.Text.Trim() == "首页");
			home.PerformClick();
			Ui.Until(() => Ui.Find<Index>(main) != null);
			Assert.True(Ui.Find<Index>(main).Visible);
			Assert.Equal(1, home.Tag);
			Assert.All(leftPan.Controls.OfType<ButtonItem>().Where(b => b != home), b => Assert.NotEqual(1, b.Tag));
		}

		[Fact]
		public void BeforeLoginAScreenThatNeedsTheDatabaseBringsUpLogin()
		{
			NewTools main = Ui.MainWindow();
			ConfCommon.Init();
			SqlUserData login = AppCore.NowSql;
			AppCore.NowSql = null;
			try
			{
				ButtonItem users = Ui.Find<ButtonItem>(main, b => b.Text.Trim() == "账号管理");
				ToolStripItem settings = main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "GMToolSetting");
				foreach (Action open in new Action[] { users.PerformClick, settings.PerformClick })
				{
					bool shown = false;
					using (MessageBoxes boxes = new MessageBoxes())
					using (Gx.When<FormLoginSql>(f => { shown = true; f.Close(); }))
					{
						open();
						Assert.True(shown);
						Assert.Empty(boxes.Texts);
					}
				}
			}
			finally
			{
				AppCore.NowSql = login;
			}
		}
	}
}
