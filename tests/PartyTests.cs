/*
 * Tests the 活动 screen and the online rewards against the game's MySQL databases, acting on rows
 * each test inserts itself. Rewards opens OnLineSendPostalEx from the main menu and OpenPlans
 * switches it to the plan list. The plan tests seed or clear gmtool_2021.online_send_setting,
 * refresh the grid and press BtnStart, then read online_send_postal_log, postal and the cash
 * tables to see what a run delivered. Tag, taken from the clock once, keeps event ids, item codes
 * and names apart between runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpressEx.Grids;
using GMTool.Models.DnfSql.d_taiwan;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.UI.Dock.OnlineSendPostal;
using GMTool.UI.Dock.Party;
using GMTool.UI.LeftPans.Exui;
using Xunit;

namespace GMTool.Tests
{
	/// <summary>活动 (J89–J91) and the online rewards (J92–J94) on events, items and a character the test makes.</summary>
	public class PartyTests
	{
		/// <summary>
		/// Ticks count 100-nanosecond units, so / 10000 gives milliseconds and % 1000000 keeps the
		/// last million of them; Ticks 637000000123456789 gives 63700000012345 ms and Tag 12345.
		/// </summary>
		private static readonly int Tag = (int)(DateTime.Now.Ticks / 10000 % 1000000);

		[Fact]
		public void EventAddedWithParametersIsListedAndDeleted()
		{
			Session.Login();
			// Event ids stay in 200–249, Tag 12345 giving 245. INSERT IGNORE keeps an existing
			// info row with that id and the DELETE clears log rows left from earlier runs, so
			// exactly one log row of this type is expected after the add.
			int ev = 200 + Tag % 50;
			Session.Exec("INSERT IGNORE INTO d_taiwan.dnf_event_info (event_id, event_explain) VALUES (@p0, 'G test event')", ev);
			Session.Exec("DELETE FROM d_taiwan.dnf_event_log WHERE event_type = @p0", ev);
			NewTools main = Ui.MainWindow();
			Ui.Find<ButtonItem>(main, b => b.Text.Trim() == "活动").PerformClick();
			PartyDock dock = Ui.Find<PartyDock>(main);
			Ui.Until(() => dock.Enabled);
			GridEx<dnf_event_log> events = Ui.Field<GridEx<dnf_event_log>>(dock, "gridEvents");
			// The first lambda focuses the row whose event_id is ev, types parameters 11 and 22
			// and presses BtnAdd; the second holds only once the form is enabled and its event
			// grid has rows, since FindIndex on an empty list would give -1.
			using (Gx.When<FormAddParty>(f =>
			{
				GridEx<dnf_event_info> infos = Ui.Field<GridEx<dnf_event_info>>(f, "eventGrid");
				infos.View.FocusedRowHandle = infos.GetAllDatas().FindIndex(i => i.event_id == ev);
				Ui.Field<TextEdit>(f, "textNumber1").Text = "11";
				Ui.Field<TextEdit>(f, "textNumber2").Text = "22";
				Ui.Field<SimpleButton>(f, "BtnAdd").PerformClick();
			}, f => f.Enabled && Ui.Field<GridEx<dnf_event_info>>(f, "eventGrid").RowCount > 0))
			{
				Ui.Field<BarButtonItem>(dock, "ButtonAddParty").PerformClick();
				Ui.Until(() => events.GetAllDatas().Any(l => l.event_type == ev));
			}
			dnf_event_log added = events.GetAllDatas().Single(l => l.event_type == ev);
			Assert.Equal((11, 22), (added.parameter1, added.parameter2));
			// The checked row is what BarDeleteCheckedParty removes; the boxes are built with
			// DialogResult.Yes to answer the confirmation asserted below.
			added.Checked = true;
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
			{
				Ui.Field<BarButtonItem>(dock, "BarDeleteCheckedParty").PerformClick();
				Ui.Until(() => !events.GetAllDatas().Contains(added));
				Assert.Equal(new[] { "您确定要删除选中活动吗？" }, boxes.Texts);
			}
			Assert.Equal(0L, Session.Scalar("SELECT COUNT(*) FROM d_taiwan.dnf_event_log WHERE event_type = @p0", ev));
		}

		[Fact]
		public void EventIdZeroGivesTheCodesMessageAndAddsNothing()
		{
			Session.Login();
			// before stays a boxed long and is compared with the same query's result afterwards,
			// so a new dnf_event_log row of any type would break the equality.
			object before = Session.Scalar("SELECT COUNT(*) FROM d_taiwan.dnf_event_log");
			using (MessageBoxes boxes = new MessageBoxes())
			using (FormAddParty form = new FormAddParty())
			{
				form.Show();
				Ui.Until(() => form.Enabled);
				// Event id 0 must be refused: exactly one message, and the form must not end with
				// DialogResult.OK.
				Ui.Field<TextEdit>(form, "eventID").Text = "0";
				Ui.Field<SimpleButton>(form, "BtnAdd").PerformClick();
				Ui.Until(() => boxes.Texts.Count == 1);
				Assert.Equal("", boxes.Texts[0]);
				Assert.NotEqual(DialogResult.OK, form.DialogResult);
			}
			Assert.Equal(before, Session.Scalar("SELECT COUNT(*) FROM d_taiwan.dnf_event_log"));
		}

		/// <summary>The online rewards, opened from the main window's menu.</summary>
		private static OnLineSendPostalEx Rewards()
		{
			Session.Login();
			NewTools main = Ui.MainWindow();
			main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "OnLineSendPostalEx").PerformClick();
			OnLineSendPostalEx rewards = Ui.Find<OnLineSendPostalEx>(main);
			Ui.Until(() => rewards.Enabled);
			return rewards;
		}

		/// <summary>发放方案 of the online rewards, loaded.</summary>
		private static OnLineSendPostaSettingEx OpenPlans(OnLineSendPostalEx rewards)
		{
			OfficeNavigationBar nav = Ui.Field<OfficeNavigationBar>(rewards, "NavBarTop");
			// The plan page is looked up only after nav.Items[1] is selected, and the wait needs
			// both the page enabled and progressPanel1 hidden before the caller clicks anything.
			nav.SelectedItem = nav.Items[1];
			OnLineSendPostaSettingEx schedules = Ui.Find<OnLineSendPostaSettingEx>(rewards);
			Ui.Until(() => schedules.Enabled && Ui.Field<Control>(schedules, "progressPanel1").Visible == false);
			return schedules;
		}

		[Fact]
		public void EditingAPlanAndSavingKeepsItsDeliveryStyles()
		{
			OnLineSendPostaSettingEx schedules = OpenPlans(Rewards());
			// The plan goes straight into the table with DayPostalStyle1 1, SendNumber1 2,
			// DayPostalStyle2 1 and SendNumber2 3, and LAST_INSERT_ID in the same batch returns
			// its Id; the finally block deletes it by that Id whatever happens.
			int id = Convert.ToInt32(Session.Scalar("INSERT INTO gmtool_2021.online_send_setting (IsDayCycle, CheckDummy, IsSendHeaven, IsSendOnLineCharacs, SendTime, SendDay, SendHeavenNumber, Lev1, Lev2, SendTitle1, SendText1, SendTitle2, SendText2, SendStyle, DayPostalStyle1, SendNumber1, SendNumber2, DayPostalStyle2) VALUES (1, 0, 1, 1, '2020-01-01 23:59:59', NOW(), 1, 1, 100, 'p', 't', 'p', 't', 0, 1, 2, 3, 1); SELECT LAST_INSERT_ID()"));
			try
			{
				Ui.Field<BarButtonItem>(schedules, "BarRefGrid").PerformClick();
				GridEx<OnLineSendSetting> plans = Ui.Field<GridEx<OnLineSendSetting>>(schedules, "gridEx");
				Ui.Until(() => plans.GetAllDatas().Any(p => p.Id == id));
				plans.View.FocusedRowHandle = plans.GetAllDatas().FindIndex(p => p.Id == id);
				// The edit form is saved unchanged; its second lambda holds only once gameItemGrid
				// is bound to the form's onlineItems, so the save comes after the plan's items are
				// in place.
				using (Gx.When<FormAddonLineSendPostalSetting>(f => Ui.Field<SimpleButton>(f, "ButtonSave").PerformClick(), f => f.Enabled && Ui.Field<GridEx<GameItem>>(f, "gameItemGrid").Grid.DataSource == Ui.Field<object>(f, "onlineItems")))
				{
					Ui.Field<BarButtonItem>(schedules, "BarEditItem").PerformClick();
				}
				// The four delivery fields must read back unchanged as 1|2|1|3.
				Assert.Equal("1|2|1|3", Session.Scalar("SELECT CONCAT(DayPostalStyle1, '|', SendNumber1, '|', DayPostalStyle2, '|', SendNumber2) FROM gmtool_2021.online_send_setting WHERE Id = @p0", id));
			}
			finally
			{
				Session.Exec("DELETE FROM gmtool_2021.online_send_setting WHERE Id = @p0", id);
			}
		}

		[Fact]
		public void StopAndStartAgainInThePauseSendsEachPlanOnce()
		{
			OnLineSendPostaSettingEx schedules = OpenPlans(Rewards());
			// Emptying the table leaves only the two plans below, which makes the expected log
			// count exactly 2.
			Session.Exec("DELETE FROM gmtool_2021.online_send_setting");
			foreach (int delay in new[] { 10, 11 })
			{
				// Each plan falls due 10 or 11 seconds from now, and its SendDay lies long in the
				// past.
				Session.Exec("INSERT INTO gmtool_2021.online_send_setting (IsDayCycle, CheckDummy, IsSendHeaven, IsSendOnLineCharacs, SendTime, SendDay, SendHeavenNumber, Lev1, Lev2, SendTitle1, SendText1, SendTitle2, SendText2, SendStyle, DayPostalStyle1, SendNumber1, SendNumber2, DayPostalStyle2) VALUES (1, 0, 0, 1, NOW() + INTERVAL @p0 SECOND, '2000-01-01', 1, 998, 999, 'p', 't', 'p', 't', 0, 0, 1, 1, 0)", delay);
			}
			GridEx<OnLineSendSetting> plans = Ui.Field<GridEx<OnLineSendSetting>>(schedules, "gridEx");
			plans.SetDatas(null);
			Ui.Field<BarButtonItem>(schedules, "BarRefGrid").PerformClick();
			Ui.Until(() => plans.RowCount == 2);
			// Timeline from start: BtnStart at 0 s, then stop and start again at about 4 s, before
			// either plan is due; the test waits to 25 s for a first log row, refreshes the list,
			// and stops the run at 50 s.
			DateTime start = DateTime.Now;
			SimpleButton run = Ui.Field<SimpleButton>(schedules, "BtnStart");
			run.PerformClick();
			Ui.Until(() => DateTime.Now > start.AddSeconds(4));
			run.PerformClick();
			run.PerformClick();
			string logs = "SELECT COUNT(*) FROM gmtool_2021.online_send_postal_log WHERE SendTime >= @p0";
			Ui.Until(() => DateTime.Now > start.AddSeconds(25));
			Ui.Until(() => Convert.ToInt64(Session.Scalar(logs, start)) >= 1);
			// the user refreshes the list after the first plan was sent
			Ui.Field<BarButtonItem>(schedules, "BarRefGrid").PerformClick();
			Ui.Until(() => DateTime.Now > start.AddSeconds(50));
			run.PerformClick();
			Assert.Equal("启动", run.Text);
			// Two rows, one per plan: neither the restart in the pause nor the refresh may send a
			// plan twice. SendTime >= start counts only rows written during this test.
			Assert.Equal(2L, Session.Scalar(logs, start));
		}

		[Fact]
		public void RefreshingPlansWithoutTheDatabaseShowsTheError()
		{
			OnLineSendPostaSettingEx schedules = OpenPlans(Rewards());
			// Inside FailingLogin the refresh must yield exactly one message, and it must contain
			// denied, as MySQL's access-denied error does.
			using (Session.FailingLogin())
			using (MessageBoxes boxes = new MessageBoxes())
			{
				Ui.Field<BarButtonItem>(schedules, "BarRefGrid").PerformClick();
				Ui.Until(() => boxes.Texts.Count == 1);
				Assert.Contains("denied", boxes.Texts[0]);
			}
		}

		/// <summary>Fills 添加福利道具 and saves it.</summary>
		private static void FillItem(FormAddGameItem f, int code, string count, string cera, string point)
		{
			Ui.Field<TextEdit>(f, "CdkName").Text = "福利" + code;
			Ui.Field<TextEdit>(f, "item_id").Text = code.ToString();
			Ui.Field<TextEdit>(f, "add_info").Text = count;
			Ui.Field<TextEdit>(f, "creNumber").Text = cera;
			Ui.Field<TextEdit>(f, "pointNumber").Text = point;
			Ui.Field<SimpleButton>(f, "BtnSave").PerformClick();
		}

		[Fact]
		public void RewardItemsAndADueScheduleReachTheOnlineCharacterInOnePass()
		{
			Session.Login();
			string name = "rw" + Tag;
			// A new account and then its level 50 character, each id read back with
			// LAST_INSERT_ID.
			int uid = Convert.ToInt32(Session.Scalar("INSERT INTO d_taiwan.accounts (accountname) VALUES (@p0); SELECT LAST_INSERT_ID()", name));
			int cid = Convert.ToInt32(Session.Scalar("INSERT INTO taiwan_cain.charac_info (m_id, charac_name, lev) VALUES (@p0, @p1, 50); SELECT LAST_INSERT_ID()", uid, name));
			// login_status 1 marks the account logged in. The cash tables start at 0 and are keyed
			// by the uid as text, so 100|50 below is exactly what the send added.
			Session.Exec("INSERT INTO taiwan_login.login_account_3 (m_id, login_status, login_ip) VALUES (@p0, 1, '127.0.0.1')", uid);
			Session.Exec("INSERT INTO taiwan_game_event.event_1306_account_reward (m_id, charac_no) VALUES (@p0, @p1)", uid, cid);
			Session.Exec("INSERT INTO taiwan_billing.cash_cera (account, cera) VALUES (@p0, 0)", uid.ToString());
			Session.Exec("INSERT INTO taiwan_billing.cash_cera_point (account, cera_point) VALUES (@p0, 0)", uid.ToString());
			Session.Exec("DELETE FROM gmtool_2021.game_items WHERE ItemStyle = 0");
			OnLineSendPostalEx rewards = Rewards();
			GridEx<GameItem> pool = Ui.Field<GridEx<GameItem>>(rewards, "gridGameItems");
			// Codes are 7000 and 8000 plus Tag % 1000, e.g. 7345 and 8345 for Tag 12345; the first
			// carries count 2 and 100 cera, the second count 1 and 50 points. Clearing ItemStyle 0
			// above makes the count of 2 exact.
			foreach ((int code, string count, string cera, string point) in new[] { (7000 + Tag % 1000, "2", "100", "0"), (8000 + Tag % 1000, "1", "0", "50") })
			{
				using (Gx.When<FormAddGameItem>(f => FillItem(f, code, count, cera, point)))
				{
					Ui.Field<BarButtonItem>(rewards, "BarAddGameItem").PerformClick();
					Ui.Until(() => pool.GetAllDatas().Any(i => i.CdkName == "福利" + code));
				}
			}
			Assert.Equal(2L, Session.Scalar("SELECT COUNT(*) FROM gmtool_2021.game_items WHERE ItemStyle = 0"));

			OnLineSendPostaSettingEx schedules = OpenPlans(rewards);
			Session.Exec("DELETE FROM gmtool_2021.online_send_setting");
			Ui.Field<BarButtonItem>(schedules, "BarRefGrid").PerformClick();
			GridEx<OnLineSendSetting> plans = Ui.Field<GridEx<OnLineSendSetting>>(schedules, "gridEx");
			Ui.Until(() => plans.RowCount == 0);
			using (Gx.When<FormAddonLineSendPostalSetting>(f =>
			{
				// SendTime is today's midnight, already past when BtnStart is pressed, and the
				// test expects one send right away.
				Ui.Field<TimeEdit>(f, "SendTime").Time = DateTime.Today;
				Ui.Field<TextEdit>(f, "SendTitle1").Text = "在线奖励";
				Ui.Field<SimpleButton>(f, "ButtonSave").PerformClick();
			}, f => f.Enabled && Ui.Field<GridEx<GameItem>>(f, "gameItemGrid").Grid.DataSource == Ui.Field<object>(f, "onlineItems")))
			{
				Ui.Field<BarButtonItem>(schedules, "BarAddItems").PerformClick();
				Ui.Until(() => plans.RowCount == 1);
			}

			// start is set a second back so a log row stamped in the same second as the click
			// still counts.
			DateTime start = DateTime.Now.AddSeconds(-1);
			SimpleButton run = Ui.Field<SimpleButton>(schedules, "BtnStart");
			run.PerformClick();
			// Yields code x count pairs ordered by item_id, e.g. 7345x2,8345x1.
			string mail = "SELECT GROUP_CONCAT(item_id, 'x', add_info ORDER BY item_id) FROM taiwan_cain_2nd.postal WHERE receive_charac_no = @p0";
			Ui.Until(() => Session.Scalar("SELECT COUNT(*) FROM gmtool_2021.online_send_postal_log WHERE SendTime >= @p0", start).Equals(1L));
			Assert.Equal("停止", run.Text);
			run.PerformClick();
			Assert.Equal("启动", run.Text);
			Assert.Equal($"{7000 + Tag % 1000}x2,{8000 + Tag % 1000}x1", Session.Scalar(mail, cid));
			Assert.Equal("100|50", Session.Scalar("SELECT CONCAT(c.cera, '|', p.cera_point) FROM taiwan_billing.cash_cera c JOIN taiwan_billing.cash_cera_point p USING (account) WHERE account = @p0", uid.ToString()));
			Assert.Equal(DateTime.Today, Convert.ToDateTime(Session.Scalar("SELECT SendDay FROM gmtool_2021.online_send_setting")));
			// the title is the mail's sender; it and the log keep their Chinese, also in the plan as read back after the send
			Assert.Equal("在线奖励".GbkToLatin1New(), Session.Scalar("SELECT DISTINCT send_charac_name FROM taiwan_cain_2nd.postal WHERE receive_charac_no = @p0", cid));
			// Mess is stored in GbkToLatin1New form, so it is turned back with Latin1ToGbkNew
			// before the Chinese text is searched.
			Assert.Contains("福利发放日志", Session.Scalar("SELECT Mess FROM gmtool_2021.online_send_postal_log WHERE SendTime >= @p0", start).ToString().Latin1ToGbkNew());
			// Emptying and reloading the grid makes SendTitle1 come from the database.
			plans.SetDatas(null);
			Ui.Field<BarButtonItem>(schedules, "BarRefGrid").PerformClick();
			Ui.Until(() => plans.RowCount == 1);
			Assert.Equal("在线奖励", plans.GetAllDatas()[0].SendTitle1);
			Session.Exec("UPDATE taiwan_login.login_account_3 SET login_status = 0 WHERE m_id = @p0", uid);

			OfficeNavigationBar nav = Ui.Field<OfficeNavigationBar>(rewards, "NavBarTop");
			// Item 0 of the navigation bar returns to the pool; deleting its checked first row
			// must leave one row, both in the grid and in game_items.
			nav.SelectedItem = nav.Items[0];
			pool.GetAllDatas()[0].Checked = true;
			Ui.Field<BarButtonItem>(rewards, "BarDeleteCheckedGameItems").PerformClick();
			Ui.Until(() => pool.RowCount == 1);
			Assert.Equal(1L, Session.Scalar("SELECT COUNT(*) FROM gmtool_2021.game_items WHERE ItemStyle = 0"));
		}
	}
}
