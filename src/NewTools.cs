/*
 * Builds the main window in code and sends every screen request through ShowScreen: left-pane
 * buttons reach it via LeftButton_Click, menu items call it directly. ShowScreen redirects to the
 * login screen until AppCore.NowSql is set, creates a screen from its factory on first use, runs a
 * Form as a modal dialog and disposes it, and caches any other control in shownScreens so later
 * visits reuse it. SetStatusText and SetButtonLoadingState marshal onto the UI thread, so
 * background tasks can call them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GMTool.UI.Dock;
using GMTool.UI.Dock.auction_gold;
using GMTool.UI.Dock.CdkeyFolder;
using GMTool.UI.Dock.Chart;
using GMTool.UI.Dock.OnlineSendPostal;
using GMTool.UI.Dock.Party;
using GMTool.UI.Dock.SearchServerItems;
using GMTool.UI.Dock.UserTool;
using GMTool.UI.Dock.UserTool.Panels.TradeLogFolder;
using GMTool.UI.Forms;
using GMTool.UI.LeftPans;
using GMTool.UI.LeftPans.Exui;

namespace GMTool
{
	/// <summary>
	/// The main window: the left pane picks the screen shown in the content area, the menu opens
	/// the screens no left button reaches, and the status bar shows AppCore.ShowStatus.
	/// </summary>
	public class NewTools : XtraForm
	{
		private readonly LeftPan leftPan = new LeftPan { Dock = DockStyle.Left, Width = 222 };

		private readonly PanelControl content = new PanelControl { Dock = DockStyle.Fill };

		private readonly MenuStrip menu = new MenuStrip { Dock = DockStyle.Top };

		private readonly StatusStrip statusBar = new StatusStrip();

		private readonly ToolStripStatusLabel statusText = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };

		private readonly ToolStripProgressBar loadingBar = new ToolStripProgressBar { Style = ProgressBarStyle.Marquee, Visible = false };

		/// <summary>
		/// Left-button caption → the screen it shows; a screen is made on first use and kept.
		/// </summary>
		private readonly Dictionary<string, Func<Control>> screens;

		/// <summary>
		/// Controls already placed in content, keyed by caption or menu title; forms never enter it
		/// because they are disposed once their dialog closes.
		/// </summary>
		private readonly Dictionary<string, Control> shownScreens = new Dictionary<string, Control>();

		internal UserToolsEx DockUser { get; private set; }

		public NewTools()
		{
			Text = "GMTool";
			Size = new Size(1400, 900);
			StartPosition = FormStartPosition.CenterScreen;
			// The 账号管理 factory also stores the new control in DockUser, so DockUser always points
			// at the cached instance and changes only if that instance was disposed and rebuilt.
			screens = new Dictionary<string, Func<Control>>
			{
				["首页"] = () => new Index(),
				["登录"] = () => new FormLoginSql(),
				["账号管理"] = () => DockUser = new UserToolsEx(),
				["CDKey"] = () => new DockCdkeyEx(),
				["金币拍卖行"] = () => new Auction_goldEx(),
				["活动"] = () => new PartyDock(),
				["全服统计"] = () => new ChartDock(),
			};
			// Menu-only screens; each key is both the menu caption and the title ShowScreen checks
			// against its no-login list.
			var menuScreens = new Dictionary<string, Func<Control>>
			{
				["GMToolSetting"] = () => new GMToolSetting(),
				["OnLineSendPostalEx"] = () => new OnLineSendPostalEx(),
				["SearchServerItemsEx"] = () => new SearchServerItemsEx(),
				["TradeLogPan"] = () => new TradeLogPan(),
				["登陆服务器"] = () => new FormOpenSsh(),
				["选择游戏进程"] = () => new FormSelectGmaePid(),
			};
			foreach (var item in menuScreens)
			{
				// foreach gives each iteration its own item variable, so every handler captures
				// its own key and factory.
				menu.Items.Add(new ToolStripMenuItem(item.Key, null, (s, e) => ShowScreen(item.Key, item.Value)));
			}
			statusBar.Items.Add(statusText);
			statusBar.Items.Add(loadingBar);
			// Only the ButtonItem controls present at construction get the click handler.
			foreach (ButtonItem button in leftPan.Controls.OfType<ButtonItem>())
			{
				button.Click += LeftButton_Click;
			}
			// Docking is laid out from the last added control back, so the status bar and menu
			// claim their edges first, then the left pane, and content fills the remaining space.
			Controls.Add(content);
			Controls.Add(leftPan);
			Controls.Add(menu);
			Controls.Add(statusBar);
			MainMenuStrip = menu;
		}

		private void LeftButton_Click(object sender, EventArgs e)
		{
			ButtonItem button = (ButtonItem)sender;
			// Trim lets a caption padded with spaces still match the dictionary keys.
			string caption = button.Text.Trim();
			// 关于 has no screen: it shows product name and version and leaves the highlighted
			// button as it was.
			if (caption == "关于")
			{
				XtraMessageBox.Show(this, $"{Application.ProductName} {Application.ProductVersion}", "关于", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// Captions without a factory return before the highlight moves.
			if (!screens.ContainsKey(caption))
			{
				return;
			}
			foreach (ButtonItem item in leftPan.Controls.OfType<ButtonItem>())
			{
				// Tag 1 and the dark back colour mark the pressed button; every other button gets
				// 0 and a transparent back.
				item.Tag = item == button ? 1 : 0;
				item.Appearance.BackColor = item == button ? Color.FromArgb(66, 65, 65) : Color.Transparent;
			}
			ShowScreen(caption, screens[caption]);
		}

		/// <summary>
		/// A form opens as a dialog; a control fills the content area, in front of the others.
		/// Until a login succeeded, a screen that needs the database gives way to 登录.
		/// </summary>
		private void ShowScreen(string title, Func<Control> create)
		{
			// Titles in this list open without a database. Any other title before login clicks the
			// 登录 button, which re-enters ShowScreen with 登录, a listed title, so the redirect
			// cannot loop.
			if (AppCore.NowSql == null && !new[] { "首页", "登录", "TradeLogPan", "登陆服务器", "选择游戏进程" }.Contains(title))
			{
				// Single throws unless exactly one left button reads 登录.
				leftPan.Controls.OfType<ButtonItem>().Single(b => b.Text.Trim() == "登录").PerformClick();
				return;
			}
			// A cached control that has since been disposed is rebuilt, and its entry replaced
			// below.
			if (!shownScreens.TryGetValue(title, out Control screen) || screen.IsDisposed)
			{
				try
				{
					// When a factory throws, its message is shown, nothing is cached and the
					// current screen stays in view, so the next click tries again.
					screen = create();
				}
				catch (Exception ex)
				{
					AppCore.ShowMsg(ex.Message, true, this);
					return;
				}
				// Forms are never cached: using disposes each one when its dialog closes, so every
				// visit creates a new form and the content area keeps its current screen.
				if (screen is Form form)
				{
					using (form)
					{
						form.StartPosition = FormStartPosition.CenterParent;
						form.ShowDialog(this);
					}
					return;
				}
				screen.Dock = DockStyle.Fill;
				content.Controls.Add(screen);
				shownScreens[title] = screen;
			}
			// Every other child of content is hidden, so exactly one screen is visible at a time.
			screen.Visible = true;
			screen.BringToFront();
			foreach (Control other in content.Controls)
			{
				other.Visible = other == screen;
			}
		}

		/// <summary>
		/// Status-bar text.
		/// </summary>
		internal void SetStatusText(string msg)
		{
			// BeginInvoke queues the update on the UI thread without waiting for it, which lets
			// background tasks call this.
			if (InvokeRequired)
			{
				BeginInvoke(new Action(() => SetStatusText(msg)));
				return;
			}
			statusText.Text = msg;
		}

		/// <summary>
		/// Shows or hides the main window.
		/// </summary>
		internal void ShowMain(bool isShow)
		{
			Visible = isShow;
		}

		/// <summary>
		/// Shows the marquee bar and wait cursor while loading; like SetStatusText, it may be
		/// called from any thread.
		/// </summary>
		internal void SetButtonLoadingState(bool isLoading)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Action(() => SetButtonLoadingState(isLoading)));
				return;
			}
			loadingBar.Visible = isLoading;
			UseWaitCursor = isLoading;
		}
	}
}
