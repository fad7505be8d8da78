/*
 * UI tests for the chart dock, which draws server statistics as series in a chart. Each test seeds
 * rows with unique tags or random IDs and waits for the first series to get data. It then switches
 * the statistic through the query style combo box with Show. Values are read back by name with
 * Value and compared with counts queried directly, so other data already in the tables does not
 * break the checks.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using GMTool.UI.Dock.Chart;
using Xunit;

namespace GMTool.Tests
{
	public class ChartTests
	{
		/// <summary>
		/// Picks the statistic in 统计类型 and returns the series' table once it is drawn.
		/// </summary>
		private static DataTable Show(ChartDock chart, int statistic)
		{
			// Changing the index starts a load, and the progress panel stays visible until that
			// load ends.
			Ui.Field<ComboBoxEdit>(chart, "ComQeuryStyle").SelectedIndex = statistic;
			Ui.Until(() => !Ui.Field<ProgressPanel>(chart, "progressPanel1").Visible);
			// The cast passes null through, which lets the failed-login test assert a null table.
			return (DataTable)Ui.Field<ChartControl>(chart, "chartControl1").Series[0].DataSource;
		}

		private static int Value(DataTable table, string name)
		{
			// Single throws when a name is missing or repeated. Each name must therefore map to
			// exactly one row.
			return table.Rows.Cast<DataRow>().Where(r => (string)r["Name"] == name).Select(r => (int)r["Value"]).Single();
		}

		[Fact]
		public void EachStatisticShowsTheCountsOfTheServer()
		{
			Session.Login();
			// The tail of the tick count is a per-run suffix that keeps the seeded character and
			// guild names apart from earlier runs.
			string tag = DateTime.Now.Ticks.ToString().Substring(10);
			// Job 4 is inserted twice, so its count rises by two. The expected values are still
			// read from the table rather than fixed.
			foreach (int job in new[] { 0, 2, 4, 4 })
			{
				Session.Exec("INSERT INTO taiwan_cain.charac_info (m_id, charac_name, job) VALUES (1, @p0, @p1)", "ct" + tag + job, job);
			}
			foreach (int days in new[] { 0, 3, 3 })
			{
				// Each account gets a member_info row whose updt_date is a set number of days ago.
				// The two 3-day rows must fall into one bucket.
				Session.Exec("INSERT INTO d_taiwan.accounts (accountname) VALUES (CONCAT('reg', UUID_SHORT())); INSERT INTO d_taiwan.member_info (m_id, updt_date) VALUES (LAST_INSERT_ID(), NOW() - INTERVAL @p0 DAY)", days);
			}
			Session.Exec("INSERT INTO d_guild.guild_info (guild_name, member_count) VALUES (@p0, 7), (@p1, 3)", "g1" + tag, "g2" + tag);
			using (ChartDock chart = new ChartDock())
			{
				AppCore.MainForm.Controls.Add(chart);
				// The dock loads its first statistic when it is added. The test waits for that
				// load before switching, so the two loads do not overlap.
				Ui.Until(() => Ui.Field<ChartControl>(chart, "chartControl1").Series[0].DataSource != null);
				DataTable jobs = Show(chart, 0);
				Assert.Equal(Convert.ToInt32(Session.Scalar("SELECT COUNT(*) FROM taiwan_cain.charac_info WHERE job = 4")), Value(jobs, "圣职者"));
				Assert.Equal(Convert.ToInt32(Session.Scalar("SELECT COUNT(*) FROM taiwan_cain.charac_info WHERE job = 2")), Value(jobs, "神枪手_男"));
				DataTable registrations = Show(chart, 1);
				// Registration rows are named by the day in the short date pattern of the current
				// culture.
				Assert.Equal(Convert.ToInt32(Session.Scalar("SELECT COUNT(*) FROM d_taiwan.member_info WHERE DATE(updt_date) = CURDATE() - INTERVAL 3 DAY")), Value(registrations, DateTime.Today.AddDays(-3).ToString("d")));
				DataTable guilds = Show(chart, 2);
				// Guild rows carry member_count as their value, so 7 and 3 come back as inserted.
				Assert.Equal(7, Value(guilds, "g1" + tag));
				Assert.Equal(3, Value(guilds, "g2" + tag));
				Assert.NotNull(Show(chart, 3));
				Assert.NotNull(Show(chart, 4));
				ComboBoxEdit style = Ui.Field<ComboBoxEdit>(chart, "ChartStyle");
				// The chart style combo box holds ViewType names, so the index of "Line" selects
				// the line view.
				style.SelectedIndex = style.Properties.Items.IndexOf(ViewType.Line.ToString());
				Assert.IsType<LineSeriesView>(Ui.Field<ChartControl>(chart, "chartControl1").Series[0].View);
			}
		}

		[Fact]
		public void RankingsListTheTopSpendersInOrder()
		{
			Session.Login();
			// A shorter substring of the ticks is taken here than in the test above, so the tag
			// has more digits.
			string tag = DateTime.Now.Ticks.ToString().Substring(8);
			Session.Exec("INSERT INTO d_taiwan.accounts (accountname) VALUES (@p0)", "cera" + tag);
			int uid = Convert.ToInt32(Session.Scalar("SELECT UID FROM d_taiwan.accounts WHERE accountname = @p0", "cera" + tag));
			// The cera total is one more than any existing total, which makes this account the top
			// spender.
			Session.Exec("INSERT INTO taiwan_login.churn_member_info (m_id, accrue_cera) SELECT @p0, IFNULL(MAX(accrue_cera), 0) + 1 FROM taiwan_login.churn_member_info", uid);
			// The name is stored through GbkToLatin1New, and the ranking is expected to show it
			// decoded back to the original text.
			Session.Exec("INSERT INTO taiwan_cain.charac_info (m_id, charac_name) VALUES (@p0, @p1)", uid, ("张三" + tag).GbkToLatin1New());
			int cid = Convert.ToInt32(Session.Scalar("SELECT charac_no FROM taiwan_cain.charac_info WHERE charac_name = @p0", ("张三" + tag).GbkToLatin1New()));
			// The same max-plus-one rule puts this character first in the gold ranking.
			Session.Exec("INSERT INTO taiwan_cain.charac_stat (charac_no, trade_gold_total) SELECT @p0, IFNULL(MAX(trade_gold_total), 0) + 1 FROM taiwan_cain.charac_stat", cid);
			using (ChartDock chart = new ChartDock())
			{
				AppCore.MainForm.Controls.Add(chart);
				Ui.Until(() => Ui.Field<ChartControl>(chart, "chartControl1").Series[0].DataSource != null);
				DataTable cera = Show(chart, 3);
				Assert.Equal("cera" + tag, cera.Rows[0]["Name"]);
				// The cera ranking is capped at 20 rows.
				Assert.True(cera.Rows.Count <= 20);
				DataTable gold = Show(chart, 4);
				Assert.Equal("张三" + tag, gold.Rows[0]["Name"]);
			}
		}

		[Fact]
		public void LoginDatesAreNamedByTheirDay()
		{
			Session.Login();
			// A random UID range keeps these login rows apart from real accounts. The UIDs are uid
			// + 7 and uid + 14.
			int uid = new Random().Next(70000000, 80000000);
			foreach (int days in new[] { 7, 14 })
			{
				Session.Exec("INSERT INTO taiwan_login.login_account_3 (m_id, last_login_date) VALUES (@p0, CURDATE() - INTERVAL @p1 DAY)", uid + days, days);
			}
			using (ChartDock chart = new ChartDock())
			{
				// The private loader is invoked by reflection and awaited on its own, without
				// adding the dock to a form.
				Task<DataTable> load = (Task<DataTable>)typeof(ChartDock).GetMethod("LoadLoginDateTable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, null);
				Ui.Until(() => load.IsCompleted);
				foreach (int days in new[] { 7, 14 })
				{
					// Login rows are named with the "yyy-MMM-dd" pattern, so the expected name is
					// built the same way.
					Assert.Equal(Convert.ToInt32(Session.Scalar("SELECT COUNT(*) FROM taiwan_login.login_account_3 WHERE DATE(last_login_date) = CURDATE() - INTERVAL @p0 DAY", days)), Value(load.Result, DateTime.Today.AddDays(-days).ToString("yyy-MMM-dd")));
				}
			}
		}

		[Fact]
		public void GuildAndGoldStatisticsOfAFailedLoginEndWithAnEmptyChart()
		{
			Session.Login();
			using (ChartDock chart = new ChartDock())
			{
				AppCore.MainForm.Controls.Add(chart);
				Ui.Until(() => Ui.Field<ChartControl>(chart, "chartControl1").Series[0].DataSource != null);
				// While the login fails, the guild and gold statistics must end with no data
				// source rather than keeping the previous table.
				using (Session.FailingLogin())
				{
					Assert.Null(Show(chart, 2));
					Assert.Null(Show(chart, 4));
				}
			}
		}
	}
}
