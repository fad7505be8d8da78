/*
 * Exercises the 账号管理 screen: account and online searches, character search, checking and copying,
 * bans, GM and slot actions, password change and account properties. UserTool makes fresh accounts
 * and characters directly in the database, opens the screen, finds its bar items by reflection and
 * clicks them, waiting each time until the main form's busy cursor is off. Modal dialogs are
 * handled by OnForm's polling timer, and results are read from the grids, the status bar and the
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using GMTool.Models.DnfSql.Enums;
using GMTool.UI.Dock.UserTool;
using GMTool.UI.Dock.UserTool.CharacAttributes;
using GMTool.UI.Dock.UserTool.Panels.Pun;
using GMTool.UI.LeftPans.Exui;
using Xunit;

namespace GMTool.Tests
{
	/// <summary>账号管理 (UserToolsEx) as the left button opens it, and accounts/characters made for a test.</summary>
	internal static class UserTool
	{
		/// <summary>
		/// Starts from the current milliseconds, below 100000000, so the keys of one run follow
		/// each other and seldom repeat those of earlier runs.
		/// </summary>
		private static long seq = DateTime.Now.Ticks / 10000 % 100000000;

		public static UserToolsEx Screen()
		{
			Session.Login();
			NewTools main = Ui.MainWindow();
			// DockUser is returned right after the click, without waiting.
			Ui.Find<ButtonItem>(main, b => b.Text.Trim() == "账号管理").PerformClick();
			return main.DockUser;
		}

		/// <summary>A new account (registered regDaysAgo days ago, last login from ip) with one level-30 鬼剑士.</summary>
		public static (int uid, int cid, string acc, string name) Make(string ip = "127.0.0.1", int regDaysAgo = 0, bool online = false)
		{
			// Each call takes the next seq, e.g. 12345 gives account ut12345 and character
			// 角色12345.
			string key = (++seq).ToString();
			string acc = "ut" + key, name = "角色" + key;
			// The insert and LAST_INSERT_ID() run as one command and return the new UID.
			int uid = Convert.ToInt32(Session.Scalar("INSERT INTO d_taiwan.accounts (accountname, password) VALUES (@p0, 'x'); SELECT LAST_INSERT_ID()", acc));
			// regDaysAgo moves updt_date back; the registration searches below are expected to go
			// by it.
			Session.Exec("INSERT INTO d_taiwan.member_info (m_id, user_id, updt_date) VALUES (@p0, @p1, NOW() - INTERVAL @p2 DAY)", uid, acc, regDaysAgo);
			// login_status 1 makes the account count as online in the online searches.
			Session.Exec("INSERT INTO taiwan_login.login_account_3 (m_id, login_status, login_ip) VALUES (@p0, @p1, @p2)", uid, online ? 1 : 0, ip);
			int cid = Convert.ToInt32(Session.Scalar("INSERT INTO taiwan_cain.charac_info (m_id, charac_name, lev, job) VALUES (@p0, @p1, 30, 0); SELECT LAST_INSERT_ID()", uid, Gbk(name)));
			Session.Exec("INSERT INTO taiwan_cain.charac_stat (charac_no) VALUES (@p0); INSERT INTO taiwan_cain.pvp_result (charac_no) VALUES (@p0); INSERT INTO taiwan_cain.charac_quest_shop (charac_no) VALUES (@p0); INSERT INTO taiwan_cain_2nd.inventory (charac_no) VALUES (@p0); INSERT INTO taiwan_cain_2nd.skill (charac_no) VALUES (@p0)", cid);
			return (uid, cid, acc, name);
		}

		/// <summary>The bytes the game keeps for a text (parameters of type byte[] reach the table unchanged).</summary>
		public static byte[] Gbk(string text) => Encoding.GetEncoding(936).GetBytes(text);

		/// <summary>
		/// Upper-case hex without dashes, matching MySQL's HEX(): bytes 0x0A and 0xFF give 0AFF.
		/// </summary>
		public static string Hex(string text) => BitConverter.ToString(Gbk(text)).Replace("-", "");

		/// <summary>The screen's menu item with this caption (or field name).</summary>
		public static BarItem Item(UserToolsEx u, string name)
		{
			// Reads every private instance field of the screen, keeps the bar items and takes the
			// first one whose caption or field name matches; First throws if none does.
			return typeof(UserToolsEx).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(f => f.GetValue(u)).OfType<BarItem>().First(i => i.Caption == name || i.Name == name);
		}

		/// <summary>Clicks and waits until the handler has turned the busy state off.</summary>
		public static void Run(Action click)
		{
			click();
			Ui.Until(() => !AppCore.MainForm.UseWaitCursor);
		}

		public static void Search(UserToolsEx u, string button, string text)
		{
			Ui.Field<LookUpEdit>(u, "TextSearchUser").Text = text;
			Run(() => Ui.Field<SimpleButton>(u, button).PerformClick());
		}

		public static List<int> Uids(UserToolsEx u) => u.gridUserEx1.GetAllDatas().Select(a => a.UID).ToList();

		public static List<int> Cids(UserToolsEx u) => u.characGridEx1.AllDatas.Select(a => a.charac_no).ToList();

		/// <summary>
		/// The first item of the main form's status strip, where the screen's results are read.
		/// </summary>
		public static string Status => Ui.Find<StatusStrip>(AppCore.MainForm).Items[0].Text;

		/// <summary>
		/// COUNT(*) comes back as a 64-bit number, hence the conversion to long.
		/// </summary>
		public static long Count(string sql, params object[] args) => Convert.ToInt64(Session.Scalar(sql, args));

		/// <summary>While it lives, the first shown T for which ready holds is handed to act (a modal dialog).</summary>
		public static IDisposable OnForm<T>(Func<T, bool> ready, Action<T> act) where T : Form
		{
			// A Windows Forms timer ticks on the UI thread and keeps ticking inside a modal
			// dialog's loop, so act reaches a dialog opened by a click.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && ready(f));
				if (form != null)
				{
					// The timer is stopped before act so that the form is handled once, even if
					// act pumps messages while the timer would tick again.
					timer.Stop();
					act(form);
				}
			};
			timer.Start();
			// The caller disposes the timer; if no form ever matches, it keeps ticking until then.
			return timer;
		}

		public static PropertyGridControl Properties(Form form) => Ui.Field<PropertyGridControl>(form, "propertyGridControl");
	}

	public class UserToolTests
	{
		[Fact]
		public void AccountSearchesListTheMatchingAccounts()
		{
			UserToolsEx u = UserTool.Screen();
			u.characGridEx1.SetData(null);
			// An IP prefix from the ticks that only a and b share, so an IP search on it finds
			// just these two.
			string ip = "9." + DateTime.Now.Ticks % 100000000 + ".";
			var a = UserTool.Make(ip + "1");
			var b = UserTool.Make(ip + "2", regDaysAgo: 3);
			// c has another IP and was registered ten days ago, outside both registration
			// searches.
			var c = UserTool.Make("10.66.0.1", regDaysAgo: 10);
			UserTool.Search(u, "BtnSearchUser", a.acc);
			Assert.Equal(new[] { a.uid }, UserTool.Uids(u));
			Assert.Equal("查询完毕 共：1条记录", UserTool.Status);
			UserTool.Search(u, "BtnSearchUID", b.uid.ToString());
			Assert.Equal(new[] { b.uid }, UserTool.Uids(u));
			// Balances of 7 make the IP search's status list each UID with its balance, in the
			// grid's order.
			Session.Exec("INSERT INTO taiwan_billing.cash_cera (account, cera) VALUES (@p0, 7), (@p1, 7)", a.uid.ToString(), b.uid.ToString());
			UserTool.Search(u, "BtnSearchIP", ip);
			Assert.Equal(new[] { a.uid, b.uid }, UserTool.Uids(u).OrderBy(x => x));
			Assert.Equal("查询完毕 共：2条记录" + string.Concat(UserTool.Uids(u).Select(x => $" UID：{x} 点券余额：7 代币券余额：0")), UserTool.Status);
			// a was registered today and b three days ago, so only a counts as registered today; b
			// falls within seven days and c does not.
			UserTool.Search(u, "BtnSearchToDayRegUsers", "");
			Assert.Contains(a.uid, UserTool.Uids(u));
			Assert.DoesNotContain(b.uid, UserTool.Uids(u));
			Assert.Equal($"今日注册用户：{UserTool.Uids(u).Count}人", UserTool.Status);
			UserTool.Search(u, "BtnSearchReg7Day", "");
			Assert.Contains(b.uid, UserTool.Uids(u));
			Assert.DoesNotContain(c.uid, UserTool.Uids(u));
			Assert.StartsWith("最近七天注册用户：", UserTool.Status);
			// Enter in the search box searches by the default type of the settings.
			AppCore.CurrentGameData.GmtoolSet.DefautSearchUserType = SearchUserType.UID;
			Ui.Field<LookUpEdit>(u, "TextSearchUser").Text = c.uid.ToString();
			// The private KeyPress handler is invoked with Enter, which is expected to search by
			// the default type, UID here, and find c.
			MethodInfo keyPress = typeof(UserToolsEx).GetMethod("TextSearchUser_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
			UserTool.Run(() => keyPress.Invoke(u, new object[] { null, new KeyPressEventArgs('\r') }));
			Assert.Equal(new[] { c.uid }, UserTool.Uids(u));
		}

		[Fact]
		public void OnlineSearchesListOnlineAccountsAndCharactersAndCanSkipDummies()
		{
			UserToolsEx u = UserTool.Screen();
			var real = UserTool.Make("10.55.1.1", online: true);
			var dummy = UserTool.Make("10.0.0.1", online: true);
			// Only real gets an event_1306_account_reward row, and the two differ in IP; only
			// dummy is expected to drop out once the filter is on.
			Session.Exec("INSERT INTO taiwan_game_event.event_1306_account_reward (m_id, charac_no) VALUES (@p0, @p1)", real.uid, real.cid);
			CheckEdit filter = Ui.Field<CheckEdit>(u, "checkFilterDummy");
			filter.Checked = false;
			UserTool.Run(() => Ui.Field<SimpleButton>(u, "BtnSearchLoginUser").PerformClick());
			Assert.Contains(real.uid, UserTool.Uids(u));
			Assert.Contains(dummy.uid, UserTool.Uids(u));
			Assert.Equal($"当前在线用户：{UserTool.Uids(u).Count}人", UserTool.Status);
			filter.Checked = true;
			UserTool.Run(() => Ui.Field<SimpleButton>(u, "BtnSearchLoginUser").PerformClick());
			Assert.Contains(real.uid, UserTool.Uids(u));
			Assert.DoesNotContain(dummy.uid, UserTool.Uids(u));
			// The filter stays on, so dummy's character is expected to be left out too.
			UserTool.Run(() => Ui.Field<SimpleButton>(u, "BtnSearchLoginCharac").PerformClick());
			Assert.Contains(real.cid, UserTool.Cids(u));
			Assert.DoesNotContain(dummy.cid, UserTool.Cids(u));
			Assert.Equal($"当前在线角色：{UserTool.Cids(u).Count}人", UserTool.Status);
		}

		[Fact]
		public void CharacterSearchesFindByChineseNameAndByCid()
		{
			UserToolsEx u = UserTool.Screen();
			var a = UserTool.Make();
			var b = UserTool.Make();
			Session.Exec("INSERT INTO taiwan_billing.cash_cera (account, cera) VALUES (@p0, 100), (@p1, 200)", a.uid.ToString(), b.uid.ToString());
			// the account list shows another account: the balance is the listed character's
			UserTool.Search(u, "BtnSearchUser", b.acc);
			// a's character is expected to be listed and focused, with a's balance of 100 in the
			// status.
			UserTool.Search(u, "BtnSearchCharacName", a.name);
			Assert.Equal(new[] { a.cid }, UserTool.Cids(u));
			Assert.Equal(a.name, u.characGridEx1.CheckData.charac_name);
			Assert.Equal($"查询完毕 共1条记录 UID：{a.uid} 点券余额：100 代币券余额：0", UserTool.Status);
			UserTool.Search(u, "BtnSearchCID", a.cid.ToString());
			Assert.Equal(new[] { a.cid }, UserTool.Cids(u));
		}

		[Fact]
		public void SelectAllChecksEveryRowAndCopyTakesTheFocusedRow()
		{
			UserToolsEx u = UserTool.Screen();
			string ip = "9." + DateTime.Now.Ticks % 100000000 + ".";
			var a = UserTool.Make(ip + "1");
			UserTool.Make(ip + "2");
			// Two accounts share the prefix, so exactly two rows are listed, none checked at
			// first.
			UserTool.Search(u, "BtnSearchIP", ip);
			Assert.Empty(u.gridUserEx1.CheckAllDatas);
			UserTool.Item(u, "BarCheckAllUser").PerformClick();
			Assert.Equal(2, u.gridUserEx1.CheckAllDatas.Count);
			// Copying is expected to take CheckData, the focused row 1, rather than a checked row.
			u.gridUserEx1.View.FocusedRowHandle = 1;
			UserTool.Item(u, "BarCopyGridUserIp").PerformClick();
			Assert.Equal(u.gridUserEx1.CheckData.login_ip, Clipboard.GetText());
			UserTool.Search(u, "BtnSearchCID", a.cid.ToString());
			UserTool.Item(u, "BarCheckAllChar").PerformClick();
			Assert.Equal(new[] { a.cid }, u.characGridEx1.GetCheckedCharacs(false).Select(x => x.charac_no));
			UserTool.Item(u, "BarCoayCharacName").PerformClick();
			Assert.Equal(a.name, Clipboard.GetText());
		}

		[Fact]
		public void BanStoresTheReasonUnlessCancelledAndUnbanLiftsIt()
		{
			UserToolsEx u = UserTool.Screen();
			var a = UserTool.Make();
			UserTool.Search(u, "BtnSearchUser", a.acc);
			UserTool.Item(u, "BarCheckAllUser").PerformClick();
			string count = "SELECT COUNT(*) FROM d_taiwan.member_punish_info WHERE m_id = @p0";
			// The first time, the dialog is closed with BtnClose, which must leave no punishment
			// row; the second time, a reason is typed and confirmed.
			using (UserTool.OnForm<FormSelectPunText>(f => true, f => Ui.Field<SimpleButton>(f, "BtnClose").PerformClick()))
			{
				UserTool.Run(() => UserTool.Item(u, "BarPunUser").PerformClick());
			}
			Assert.Equal(0, UserTool.Count(count, a.uid));
			using (UserTool.OnForm<FormSelectPunText>(f => true, f =>
			{
				Ui.Field<TextEdit>(f, "textEdit1").Text = "外挂测试";
				Ui.Field<SimpleButton>(f, "BtnOk").PerformClick();
			}))
			{
				UserTool.Run(() => UserTool.Item(u, "BarPunUser").PerformClick());
			}
			// Compared as hex, so the column is expected to hold the GBK bytes of the text.
			Assert.Equal(UserTool.Hex("外挂测试"), Session.Scalar("SELECT HEX(reason) FROM d_taiwan.member_punish_info WHERE m_id = @p0", a.uid));
			Assert.Equal("账号：" + a.acc + " 已被停封", UserTool.Status);
			// Unbanning acts on the account still checked and removes its row.
			UserTool.Run(() => UserTool.Item(u, "BarClearPunUser").PerformClick());
			Assert.Equal(0, UserTool.Count(count, a.uid));
		}

		[Fact]
		public void GmCreateLimitAndSlotActionsChangeTheirTables()
		{
			UserToolsEx u = UserTool.Screen();
			var a = UserTool.Make();
			// Starting values: a create limit of 3 and both slot counts at 4.
			Session.Exec("INSERT INTO d_taiwan.limit_create_character (m_id, count) VALUES (@p0, 3); INSERT INTO taiwan_cain.charac_view (m_id, slot_effect_count, charac_slot_limit) VALUES (@p0, 4, 4)", a.uid);
			UserTool.Search(u, "BtnSearchUser", a.acc);
			// BarSetGameBoss is expected to add a gm_manifest row of level 7, and barButtonItem19
			// to remove it again.
			UserTool.Run(() => UserTool.Item(u, "BarSetGameBoss").PerformClick());
			Assert.Equal(7, Session.Scalar("SELECT level FROM taiwan_login.gm_manifest WHERE m_id = @p0", a.uid));
			UserTool.Run(() => UserTool.Item(u, "barButtonItem19").PerformClick());
			Assert.Equal(0, UserTool.Count("SELECT COUNT(*) FROM taiwan_login.gm_manifest WHERE m_id = @p0", a.uid));
			Assert.Equal("账号：" + a.acc + " 已被取消GM", UserTool.Status);
			// The limit is expected to go from 3 to 1, and both slot counts from 4 to 5.
			UserTool.Run(() => UserTool.Item(u, "BarRemoveCharAddlimit").PerformClick());
			Assert.Equal(1, Session.Scalar("SELECT count FROM d_taiwan.limit_create_character WHERE m_id = @p0", a.uid));
			UserTool.Run(() => UserTool.Item(u, "BarAddCharacWriteNumber").PerformClick());
			Assert.Equal("5,5", Session.Scalar("SELECT CONCAT(slot_effect_count, ',', charac_slot_limit) FROM taiwan_cain.charac_view WHERE m_id = @p0", a.uid));
		}

		[Fact]
		public void PasswordChangeStoresTheMd5AndRefusesAnEmptyOne()
		{
			UserToolsEx u = UserTool.Screen();
			var a = UserTool.Make();
			UserTool.Search(u, "BtnSearchUser", a.acc);
			// The expected stored password: the lower-case hex MD5 of the UTF-8 bytes, 32
			// characters.
			string md5 = string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("newpass1")).Select(b => b.ToString("x2")));
			using (MessageBoxes boxes = new MessageBoxes())
			using (UserTool.OnForm<FormUpdatePassword>(f => true, f =>
			{
				// An empty password is tried first and is expected to be refused with one message;
				// newpass1 is then saved.
				TextEdit text = Ui.Field<TextEdit>(f, "textEdit1");
				text.Text = "";
				Ui.Field<SimpleButton>(f, "simpleButton2").PerformClick();
				text.Text = "newpass1";
				Ui.Field<SimpleButton>(f, "simpleButton2").PerformClick();
			}))
			{
				// Not wrapped in Run: the click opens the modal dialog, and the wait goes by the
				// status text instead.
				Ui.Field<SimpleButton>(u, "BtnUpdatePassWord").PerformClick();
				Ui.Until(() => UserTool.Status == "修改成功");
				Assert.Equal(new[] { "" }, boxes.Texts);
			}
			Assert.Equal(md5, Session.Scalar("SELECT password FROM d_taiwan.accounts WHERE UID = @p0", a.uid));
			UserTool.Item(u, "BarLookPwd").PerformClick();
			Assert.Equal("账号：" + a.acc + " 密码：" + md5, UserTool.Status);
		}

		[Fact]
		public void AccountPropertiesShowTheAccountAndSaveAChangedBalance()
		{
			UserToolsEx u = UserTool.Screen();
			u.characGridEx1.SetData(null);
			var a = UserTool.Make("10.33.2.1");
			// @p0 is the UID for m_id columns and @p1 is the UID as text for the billing accounts;
			// last_update_time is in unix seconds.
			Session.Exec("INSERT INTO taiwan_billing.cash_cera (account, cera) VALUES (@p1, 100); INSERT INTO taiwan_billing.cash_cera_point (account, cera_point) VALUES (@p1, 5); INSERT INTO taiwan_login.gm_manifest (m_id, level) VALUES (@p0, 3); INSERT INTO taiwan_cain.account_cargo (m_id, money) VALUES (@p0, 50); INSERT INTO taiwan_login.churn_member_info (m_id, last_update_time) VALUES (@p0, 1700000000)", a.uid, a.uid.ToString());
			UserTool.Search(u, "BtnSearchUser", a.acc);
			Assert.Equal($"查询完毕 共：1条记录 UID：{a.uid} 点券余额：100 代币券余额：5", UserTool.Status);
			string shown = null;
			// The dialog is handled only once its property grid holds an object. The shown values
			// are joined for a single comparison, and then the balance and the GM flag are changed
			// and saved.
			using (UserTool.OnForm<FormUserAttributes>(f => UserTool.Properties(f).SelectedObject != null, f =>
			{
				AccountExplainSS acc = (AccountExplainSS)UserTool.Properties(f).SelectedObject;
				shown = string.Join(",", acc.游戏账号, acc.点券余额, acc.代币券余额, acc.账号金库存款, acc.权限等级, acc.是否为GM, acc.登录IP, acc.消费点券时间);
				acc.点券余额 = "777";
				acc.是否为GM = false;
				Ui.Field<SimpleButton>(f, "BarSave").PerformClick();
			}))
			{
				UserTool.Item(u, "BarUserAttributes").PerformClick();
			}
			// The unix seconds are expected in local time, and level 3 is expected to show as 等级3,
			// with GM True.
			Assert.Equal(a.acc + ",100,5,50,等级3,True,10.33.2.1," + DateTimeOffset.FromUnixTimeSeconds(1700000000).LocalDateTime, shown);
			Assert.Equal(777, Session.Scalar("SELECT cera FROM taiwan_billing.cash_cera WHERE account = @p0", a.uid.ToString()));
			// Clearing 是否为GM is expected to delete the gm_manifest row.
			Assert.Equal(0, UserTool.Count("SELECT COUNT(*) FROM taiwan_login.gm_manifest WHERE m_id = @p0", a.uid));
		}

		[Fact]
		public void AccountActionsWithNoAccountSelectedShowTheMessage()
		{
			UserToolsEx u = UserTool.Screen();
			// With the account grid empty, each of the seven actions is expected to show one
			// message and change nothing, giving seven messages in order.
			u.gridUserEx1.SetData(null);
			string[] items = { "BarPunUser", "BarClearPunUser", "BarSetGameBoss", "barButtonItem19", "BarRemoveCharAddlimit", "BarAddCharacWriteNumber", "BarLookPwd" };
			using (MessageBoxes boxes = new MessageBoxes())
			{
				foreach (string item in items)
				{
					UserTool.Item(u, item).PerformClick();
				}
				Assert.Equal(items.Select(i => ""), boxes.Texts);
			}
		}
	}
}
