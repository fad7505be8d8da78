/*
 * Drives the account screen's 通关时间, 金币查询 and 点券查询 tabs and the TradeLogPan reader through their
 * real controls against the game database. Each test seeds rows with Charac or with direct
 * inserts, then opens a tab with Tab so that the seeded account and character are the focused
 * rows. It then sets the tab's private editors through Ui.Field, clicks a button and waits until
 * the tab is enabled again with fresh results. Names and ids carry Tag so that rows from earlier
 * runs do not match, and ban dialogs are answered by the polling timer from Reason.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraWaitForm;
using DevExpressEx.Grids;
using GMTool.Models.DnfSql.taiwan_billing;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.MapSearchTimes;
using GMTool.UI.Dock.UserTool.MapSearchTimes.Data;
using GMTool.UI.Dock.UserTool.Panels;
using GMTool.UI.Dock.UserTool.Panels.Pun;
using GMTool.UI.Dock.UserTool.Panels.SearchCre;
using GMTool.UI.Dock.UserTool.Panels.SearchGold;
using GMTool.UI.Dock.UserTool.Panels.TradeLogFolder;
using GMTool.UI.Dock.UserTool.Panels.TradeLogFolder.Tradedes;
using GMTool.UI.Exui.Grids;
using GMTool.UI.LeftPans;
using GMTool.UI.LeftPans.Exui;
using Xunit;

namespace GMTool.Tests
{
	/// <summary>
	/// The account screen's tabs 通关时间, 金币查询, 点券查询 and the trade-log reader.
	/// </summary>
	public class SearchTabsTests
	{
		/// <summary>
		/// The low-order digits of the current tick count, appended to every name and id this class
		/// creates so that each run's rows differ from earlier ones; later code parses parts of it
		/// as numbers, and it holds digits only.
		/// </summary>
		private static readonly string Tag = DateTime.Now.Ticks.ToString().Substring(9);

		/// <summary>The GBK bytes the game keeps in its latin1 text columns.</summary>
		private static byte[] Gbk(string text)
		{
			return System.Text.Encoding.GetEncoding(936).GetBytes(text);
		}

		/// <summary>An account with one character (name GBK-stored) playing now; returns (uid, cid).</summary>
		private static (int, int) Charac(string name, int lastPlayDaysAgo = 0)
		{
			// The account name is the name's hash in hex plus Tag, computed again on the next line
			// to read the new UID back, so both expressions must stay the same.
			Session.Exec("INSERT INTO d_taiwan.accounts (accountname) VALUES (@p0)", name.GetHashCode().ToString("x") + Tag);
			int uid = Convert.ToInt32(Session.Scalar("SELECT UID FROM d_taiwan.accounts WHERE accountname = @p0", name.GetHashCode().ToString("x") + Tag));
			// Level 60, job 4; the name goes in as GBK bytes, so the tabs are expected to decode
			// it back to the same text.
			Session.Exec("INSERT INTO taiwan_cain.charac_info (m_id, charac_name, lev, job) VALUES (@p0, @p1, 60, 4)", uid, Gbk(name));
			// The character is read back by account; this returns the right row because the
			// account was made just above and has only this character.
			int cid = Convert.ToInt32(Session.Scalar("SELECT charac_no FROM taiwan_cain.charac_info WHERE m_id = @p0", uid));
			// lastPlayDaysAgo moves last_play_time back, e.g. 10 puts it ten days before now,
			// which the clear-time search is expected to leave out.
			Session.Exec("INSERT INTO taiwan_cain.charac_stat (charac_no, last_play_time) VALUES (@p0, NOW() - INTERVAL @p1 DAY)", cid, lastPlayDaysAgo);
			return (uid, cid);
		}

		/// <summary>The account screen with the tab of this caption shown, and the given character focused.</summary>
		private static T Tab<T>(string caption, int uid = 0, int cid = 0) where T : Control
		{
			Session.Login();
			NewTools main = Ui.MainWindow();
			Ui.Find<LeftPan>(main).Controls.OfType<ButtonItem>().Single(b => b.Text.Trim() == "账号管理").PerformClick();
			// DockUser is waited for because it exists only once the click has been handled.
			Ui.Until(() => main.DockUser != null);
			XtraTabControl tabs = Ui.Field<XtraTabControl>(main.DockUser, "xtraTabControl1");
			// Picks the tab page by its caption; Single throws if no page, or more than one page,
			// has it.
			tabs.SelectedTabPage = tabs.TabPages.Cast<XtraTabPage>().Single(p => p.Text == caption);
			// The page's content of type T may not exist right after selection, so it is waited
			// for.
			Ui.Until(() => Ui.Find<T>(main.DockUser) != null);
			// The account and character grids get one row each, built from the given ids with
			// names read back from the database. Row 0 is focused so that the tab's actions on the
			// selected account or character use these rows; with the default ids of 0, no seeded
			// account is focused.
			main.DockUser.gridUserEx1.SetDatas(new List<SearchUserData> { new SearchUserData { UID = uid, accountname = (string)Session.Scalar("SELECT accountname FROM d_taiwan.accounts WHERE UID = @p0", uid) } });
			main.DockUser.gridUserEx1.View.FocusedRowHandle = 0;
			main.DockUser.characGridEx1.SetDatas(new List<CharacAllData> { new CharacAllData { UID = uid, charac_no = cid, CharName = (string)Session.Scalar("SELECT charac_name FROM taiwan_cain.charac_info WHERE charac_no = @p0", cid) } });
			main.DockUser.characGridEx1.View.FocusedRowHandle = 0;
			return Ui.Find<T>(main.DockUser);
		}

		/// <summary>
		/// Each int becomes its four BitConverter bytes in the machine's byte order, so
		/// ClearTimes(7001, 0, 0, 20, 0, 0) gives 24 bytes: one map id followed by five times, the
		/// record layout the tests store compressed in charac_option.
		/// </summary>
		private static byte[] ClearTimes(params int[] mapAndFiveTimes)
		{
			return mapAndFiveTimes.SelectMany(BitConverter.GetBytes).ToArray();
		}

		/// <summary>Clicks 查询 on the nav page (0 条件查询, 1 角色名查询) and returns the clear times by map.</summary>
		private static void Page(Control tab, int page)
		{
			// Only selects the nav item by index; the caller clicks that page's button itself.
			OfficeNavigationBar nav = Ui.Field<OfficeNavigationBar>(tab, "NavBarTop");
			nav.SelectedItem = nav.Items[page];
		}

		private static Dictionary<int, List<MapData>> Search(MapTimeSearchEx tab, int page, string button)
		{
			Page(tab, page);
			// This is the tab's own private dictionary. It is cleared before the click so that the
			// wait ends only on this search's results, and since every Search returns the same
			// instance, a later call wipes the results an earlier call returned.
			Dictionary<int, List<MapData>> found = Ui.Field<Dictionary<int, List<MapData>>>(tab, "mapDatas");
			found.Clear();
			Ui.Field<SimpleButton>(tab, button).PerformClick();
			// A search that finds no map never meets this condition.
			Ui.Until(() => tab.Enabled && found.Count > 0);
			return found;
		}

		/// <summary>Answers the ban-reason dialog with this text once started.</summary>
		private static Timer Reason(string text)
		{
			// A Windows Forms timer ticks on the UI thread, and a modal dialog's own message loop
			// keeps it ticking, so the dialog opened by a click is answered. The timer is never
			// stopped after answering, so it answers every later dialog too, until the caller
			// disposes it.
			Timer reason = new Timer { Interval = 50 };
			reason.Tick += (s, e) =>
			{
				FormSelectPunText form = Application.OpenForms.OfType<FormSelectPunText>().FirstOrDefault();
				if (form != null)
				{
					Ui.Find<TextEdit>(form).Text = text;
					Ui.Find<SimpleButton>(form, b => b.Text == "确定").PerformClick();
				}
			};
			return reason;
		}

		[Fact]
		public void ClearTimeSearchFindsRecentFastClearsAndBansTheirAccounts()
		{
			// cid clears map in 20 seconds (third time) and map + 1 in 10 and 50; old played 10
			// days ago with 5 seconds on map; cid2, on the same account, clears map in 30.
			string name = "通关" + Tag;
			(int uid, int cid) = Charac(name);
			(int oldUid, int oldCid) = Charac("old" + Tag, 10);
			// a second character of the same account
			int cid2 = Convert.ToInt32(Session.Scalar("INSERT INTO taiwan_cain.charac_info (m_id, charac_name) VALUES (@p0, 'b'); SELECT LAST_INSERT_ID()", uid));
			Session.Exec("INSERT INTO taiwan_cain.charac_stat (charac_no, last_play_time) VALUES (@p0, NOW())", cid2);
			// A map id in 7000 to 7999 taken from the tag: Tag 123456789 gives 56789 % 1000 = 789,
			// and so map 7789.
			int map = 7000 + int.Parse(Tag.Substring(4)) % 1000;
			// The MySQL COMPRESS blobs hold the ClearTimes records: two records for cid and one
			// each for oldCid and cid2.
			Session.Exec("INSERT INTO taiwan_cain.charac_option VALUES (@p0, COMPRESS(@p1)), (@p2, COMPRESS(@p3)), (@p4, COMPRESS(@p5))",
				cid, ClearTimes(map, 0, 0, 20, 0, 0, map + 1, 10, 0, 50, 0, 0), oldCid, ClearTimes(map, 0, 0, 5, 0, 0), cid2, ClearTimes(map, 0, 0, 30, 0, 0));
			MapTimeSearchEx tab = Tab<MapTimeSearchEx>("通关时间", uid, cid);
			Dictionary<int, List<MapData>> found = Search(tab, 0, "BtnSearchMapCmd");
			// cid is expected exactly once on map, with its GBK name decoded and its third time of
			// 20 seconds shown as 0分20秒.
			MapData row = found[map].Single(r => r.charac_no == cid);
			Assert.Equal(name, row.charac_name);
			Assert.Equal("0分20秒", row.A3Str);
			Assert.DoesNotContain(found[map], r => r.charac_no == oldCid);
			// Both characters of uid are expected on map, so the search lists characters, not one
			// row per account.
			List<MapData> both = found[map].Where(r => r.UID == uid).ToList();
			Assert.Equal(2, both.Count);
			// cid's map + 1 record is expected to be absent from this search, although the page 1
			// search below finds it.
			Assert.False(found.ContainsKey(map + 1) && found[map + 1].Any(r => r.charac_no == cid));
			// the map list shows the detail rows of the focused map
			GridView maps = Ui.Field<GridView>(tab, "gridViewMapName");
			// The map list rows are read through reflection on a MapID property; Single needs
			// exactly one row for this map.
			maps.FocusedRowHandle = Enumerable.Range(0, maps.RowCount).Single(i => (int)maps.GetRow(i).GetType().GetProperty("MapID").GetValue(maps.GetRow(i)) == map);
			GridEx detail = Ui.Field<GridEx>(tab, "gridEx1");
			Assert.Contains(detail.GetAllDatas<MapData>(), r => r.charac_no == cid);
			// 查询选中角色: every map the focused character cleared
			found = Search(tab, 1, "BtnSearchMapTimeCharacName");
			Assert.Equal(new[] { map, map + 1 }, found.Keys.OrderBy(k => k));
			Assert.Equal("0分10秒", found[map + 1].Single().A1Str);
			// 停封 选中角色 with a reason, both characters of the account checked
			detail.SetDatas(both);
			both.ForEach(r => r.Checked = true);
			Timer reason = Reason("fast");
			using (reason)
			using (MessageBoxes boxes = new MessageBoxes())
			{
				// The timer starts before the click because the click itself opens the dialog; one
				// message box marks the end of the ban.
				reason.Start();
				Ui.Field<BarButtonItem>(tab, "BarPunsCheckCharac").PerformClick();
				Ui.Until(() => boxes.Texts.Count == 1);
			}
			// uid's punishment row is expected to hold the text typed into the dialog.
			Assert.Equal("fast", Session.Scalar("SELECT reason FROM d_taiwan.member_punish_info WHERE m_id = @p0", uid));
		}

		[Fact]
		public void ClearTimeSearchRefusesZeroDaysOrSeconds()
		{
			MapTimeSearchEx tab = Tab<MapTimeSearchEx>("通关时间");
			Page(tab, 0);
			using (MessageBoxes boxes = new MessageBoxes())
			{
				// Each pair has one zero, days 0 with 30 seconds and 3 days with 0 seconds, and
				// each click is expected to raise exactly one message box, two in all.
				foreach ((string days, string seconds) in new[] { ("0", "30"), ("3", "0") })
				{
					Ui.Field<TextEdit>(tab, "textMapTimeSearchDay").Text = days;
					Ui.Field<TextEdit>(tab, "textMapTime").Text = seconds;
					Ui.Field<SimpleButton>(tab, "BtnSearchMapCmd").PerformClick();
				}
				Ui.Until(() => boxes.Texts.Count == 2);
				Assert.All(boxes.Texts, t => Assert.Equal("", t));
			}
		}

		[Fact]
		public void ClearTimeBanThatFailsClearsBusy()
		{
			(int uid, int cid) = Charac("长原因" + Tag);
			MapTimeSearchEx tab = Tab<MapTimeSearchEx>("通关时间", uid, cid);
			// One checked row of uid is enough for the ban to act on.
			Ui.Field<GridEx>(tab, "gridEx1").SetDatas(new List<MapData> { new MapData { UID = uid, Checked = true } });
			// a reason longer than the column takes
			using (Timer reason = Reason(new string('x', 300)))
			using (MessageBoxes boxes = new MessageBoxes())
			{
				reason.Start();
				Ui.Field<BarButtonItem>(tab, "BarPunsCheckCharac").PerformClick();
				Ui.Until(() => boxes.Texts.Count == 1);
				// This wait is the check: it ends only if the failed ban turned the main form's
				// busy cursor off again.
				Ui.Until(() => !AppCore.MainForm.UseWaitCursor);
			}
		}

		/// <summary>
		/// Sets the style by index, the source by its caption and the amount text. The grid is
		/// cleared so that the wait ends only once this search has set a DataSource, then 查询 is
		/// clicked and the rows are returned.
		/// </summary>
		private static List<GoldData> Gold(SearchGoldEx tab, int style, string from, string amount = "")
		{
			Ui.Field<ComboBoxEdit>(tab, "comSearchStyle").SelectedIndex = style;
			Ui.Field<ComboBoxEdit>(tab, "comSearchFrom").EditValue = from;
			Ui.Field<TextEdit>(tab, "textGoldNumber").Text = amount;
			Ui.Field<GridEx>(tab, "gridEx1").SetDatas(null);
			Ui.Field<SimpleButton>(tab, "BtnSearch").PerformClick();
			Ui.Until(() => tab.Enabled && Ui.Field<GridEx>(tab, "gridEx1").Grid.DataSource != null);
			return Ui.Field<GridEx>(tab, "gridEx1").GetAllDatas<GoldData>();
		}

		/// <summary>Larger than the amounts of earlier runs, so this run's rows lead the top lists.</summary>
		private static readonly int Money = 2000000000 + (int)(DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond % 140000000);

		[Fact]
		public void GoldSearchListsInventoryStorageAndMailGold()
		{
			string name = "金币" + Tag;
			(int uid, int cid) = Charac(name);
			// Money is at most 2139999999, so Money + 1 and Money + 2 still fit an int. Inventory,
			// cargo and mail each get a different amount, so each source's row can be told apart.
			Session.Exec("INSERT INTO taiwan_cain_2nd.inventory (charac_no, money) VALUES (@p0, @p1)", cid, Money);
			Session.Exec("INSERT INTO taiwan_cain.account_cargo (m_id, money) VALUES (@p0, @p1)", uid, Money + 1);
			Session.Exec("INSERT INTO taiwan_cain_2nd.postal (receive_charac_no, gold) VALUES (@p0, @p1)", cid, Money + 2);
			SearchGoldEx tab = Tab<SearchGoldEx>("金币查询", uid, cid);
			// Style 0 lists the top amounts; this character leads because Money is larger than any
			// earlier run's amount, and the list is expected in descending order.
			List<GoldData> top = Gold(tab, 0, "背包");
			Assert.Equal(name, top[0].charac_name);
			Assert.Equal(top.Select(g => g.money).OrderByDescending(m => m), top.Select(g => g.money));
			// Style 1 is expected to give only the focused character's inventory, and style 2 only
			// the focused account's storage, by m_id.
			Assert.Equal(Money, Gold(tab, 1, "背包").Single().money);
			Assert.Equal(uid, Gold(tab, 2, "仓库").Single().m_id);
			Assert.Equal(Money + 1, Gold(tab, 0, "仓库")[0].money);
			Assert.Equal(cid, Gold(tab, 0, "邮件")[0].charac_no);
			// Style 3, with Money typed in, is expected to match only this run's inventory row.
			List<GoldData> rich = Gold(tab, 3, "背包", Money.ToString());
			Assert.Equal(cid, rich.Single().charac_no);
		}

		[Fact]
		public void GoldSearchOfAnAccountWithoutCharactersSaysSo()
		{
			Session.Exec("INSERT INTO d_taiwan.accounts (accountname) VALUES (@p0)", "none" + Tag);
			int uid = Convert.ToInt32(Session.Scalar("SELECT UID FROM d_taiwan.accounts WHERE accountname = @p0", "none" + Tag));
			SearchGoldEx tab = Tab<SearchGoldEx>("金币查询", uid);
			using (MessageBoxes boxes = new MessageBoxes())
			{
				// Style 2 works on the focused account, whose lack of characters is expected to
				// give one message naming it.
				Ui.Field<ComboBoxEdit>(tab, "comSearchStyle").SelectedIndex = 2;
				Ui.Field<SimpleButton>(tab, "BtnSearch").PerformClick();
				Ui.Until(() => boxes.Texts.Count == 1 && tab.Enabled);
				Assert.Equal("该账号：none" + Tag + "没有角色!", boxes.Texts[0]);
			}
		}

		[Fact]
		public void GoldSearchThatFailsIsShownAndFreesTheTab()
		{
			SearchGoldEx tab = Tab<SearchGoldEx>("金币查询");
			// Inside FailingLogin the search is expected to fail; its message carries the error
			// text, and the tab must be enabled again afterwards.
			using (Session.FailingLogin())
			using (MessageBoxes boxes = new MessageBoxes())
			{
				Ui.Field<ComboBoxEdit>(tab, "comSearchStyle").SelectedIndex = 0;
				Ui.Field<SimpleButton>(tab, "BtnSearch").PerformClick();
				Ui.Until(() => boxes.Texts.Count == 1 && tab.Enabled);
				Assert.Contains("denied", boxes.Texts[0]);
			}
		}

		/// <summary>点券消费记录 (page 0) or 点券详情 (page 1): picks the search and 点券/代币券 and clicks 查询.</summary>
		private static List<T> Cera<T>(SearchCreEx tab, int page, int style, int cre)
		{
			// The field names of each nav page, in the order grid, button, search-style combo,
			// 点券/代币券 combo; page 1 uses gridEx2, BtnSearch2, comSearcyStyle and ComCreStyle2.
			string[] f = page == 0 ? new[] { "gridEx1", "BtnSearch", "ComSearchCharacStyle", "ComCreStyle" } : new[] { "gridEx2", "BtnSearch2", "comSearcyStyle", "ComCreStyle2" };
			Page(tab, page);
			Ui.Field<ComboBoxEdit>(tab, f[2]).SelectedIndex = style;
			Ui.Field<ComboBoxEdit>(tab, f[3]).SelectedIndex = cre;
			// Clearing the grid lets the wait end only on this search's DataSource.
			Ui.Field<GridEx>(tab, f[0]).SetDatas(null);
			Ui.Field<SimpleButton>(tab, f[1]).PerformClick();
			Ui.Until(() => tab.Enabled && Ui.Field<GridEx>(tab, f[0]).Grid.DataSource != null);
			return Ui.Field<GridEx>(tab, f[0]).GetAllDatas<T>();
		}

		[Fact]
		public void CeraSearchListsPurchasesAndBalances()
		{
			string name = "点券" + Tag;
			(int uid, int cid) = Charac(name);
			// An item id of 900000 plus the tag's digits from the fourth on, used only by the
			// first purchase and by the point row.
			int shop = 900000 + int.Parse(Tag.Substring(3));
			// Two purchases: 100 of item shop, taking the balance from 1000 to 900, and 200 of
			// item 1, taking it from 900 to 700. The account is the UID as text, and the character
			// is stored as its GBK name.
			Session.Exec("INSERT INTO taiwan_billing.log_purchase_history (account_id, charac_id, item_id, cera, befor_cera, after_cera, occ_date) VALUES (@p0, @p1, @p2, 100, 1000, 900, NOW()), (@p0, @p1, 1, 200, 900, 700, NOW())", uid.ToString(), Gbk(name), shop);
			Session.Exec("INSERT INTO taiwan_billing.log_point_history (account_id, charac_id, item_id, cera_point, occ_date) VALUES (@p0, @p1, @p2, 50, NOW())", uid.ToString(), Gbk(name), shop);
			// Both balances are Money, larger than those of earlier runs, so this account leads
			// the 点券详情 top list.
			Session.Exec("INSERT INTO taiwan_billing.cash_cera (account, cera) VALUES (@p0, @p1)", uid.ToString(), Money);
			Session.Exec("INSERT INTO taiwan_billing.cash_cera_point (account, cera_point) VALUES (@p0, @p1)", uid.ToString(), Money);
			SearchCreEx tab = Tab<SearchCreEx>("点券查询", uid, cid);
			List<log_purchase_history> bought = Cera<log_purchase_history>(tab, 0, 0, 0);
			Assert.Equal(new[] { 100, 200 }, bought.Select(b => b.cera).OrderBy(c => c));
			// Every purchase row is expected to carry the account's current balance, Money, and
			// the decoded character name.
			Assert.All(bought, b => Assert.Equal((Money, name), (b.NowCre, b.charac_id)));
			Assert.Equal(2, Cera<log_purchase_history>(tab, 0, 1, 0).Count);
			// Style 2 searches by the item id in this box, so only the purchase of item shop,
			// ending at 900, matches.
			Ui.Field<ButtonEdit>(tab, "TextSelectShopId").Text = shop.ToString();
			Assert.Equal(900, Cera<log_purchase_history>(tab, 0, 2, 0).Single().after_cera);
			// Combo index 1 switches to 代币券, and the rows become log_point_history.
			Assert.Equal(50, Cera<log_point_history>(tab, 0, 0, 1).Single().cera_point);
			// 点券详情
			cash_cera top = Cera<cash_cera>(tab, 1, 0, 0)[0];
			Assert.Equal((uid.ToString(), Money), (top.account, top.cera));
			Assert.Equal(Money, Cera<cash_cera_point>(tab, 1, 1, 1).Single().cera_point);
			// Style 2 on page 1 takes the amount typed here and is expected to match only this
			// account.
			Ui.Field<TextEdit>(tab, "textNumber").Text = Money.ToString();
			Assert.Equal(uid.ToString(), Cera<cash_cera>(tab, 1, 2, 0).Single().account);
		}

		private static TradeLogPan TradeLog()
		{
			NewTools main = Ui.MainWindow();
			// Single throws unless exactly one top menu item is captioned TradeLogPan.
			main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "TradeLogPan").PerformClick();
			Ui.Until(() => Ui.Find<TradeLogPan>(main) != null);
			return Ui.Find<TradeLogPan>(main);
		}

		private static string Line(string sign, string from, string to)
		{
			// Builds a 27-field comma line that sets only the fields the reader is expected to
			// use: 1 the sign, 3 the time as hhmmss, 4 one character, 15 the item code, 17 the
			// count and 20 the other character. Line("Item-", "me", "him") gives
			// f0,Item-,f2,142530,me,f5,… with him in field 20.
			string[] fields = Enumerable.Range(0, 27).Select(i => "f" + i).ToArray();
			fields[1] = sign;
			fields[3] = "142530";
			fields[4] = from;
			fields[15] = "3037";
			fields[17] = "5";
			fields[20] = to;
			return string.Join(",", fields);
		}

		[Fact]
		public void TradeLogSplitsTheChosenFilesIntoIncomeAndExpense()
		{
			// Two .history logs whose names carry the date digits, the first also holding a short
			// Item+ line and a Gold+ line, plus an other.txt that is expected to be ignored.
			string folder = Path.Combine(Path.GetTempPath(), "trade" + Tag);
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "Log20240105-1.history"), string.Join("\r\n", Line("Item+", "me", "you"), Line("Item-", "me", "him"), "Item+,too,short", "Gold+,x"));
			File.WriteAllText(Path.Combine(folder, "Log20240106-1.history"), Line("Item+", "me", "her"));
			File.WriteAllText(Path.Combine(folder, "other.txt"), Line("Item+", "me", "nobody"));
			Session.Login();
			// Item 3037 gets a name in the game data, so that the expense row can show it.
			AppCore.CurrentGameData.ItemDatas[3037] = "交易物品";
			TradeLogPan tab = TradeLog();
			tab.Start(folder);
			GridEx<FileData> files = Ui.Field<GridEx<FileData>>(tab, "gridFiles");
			// Only the Log*.history files are listed, each under the part of its name between Log
			// and the extension.
			Assert.Equal(new[] { "20240105-1", "20240106-1" }, files.GetAllDatas().Select(f => f.DateTime).OrderBy(d => d));
			files.GetAllDatas().ForEach(f => f.Checked = true);
			GridEx<TradeData> trades = Ui.Field<GridEx<TradeData>>(tab, "gridTrades");
			Ui.Field<BarButtonItem>(tab, "BtnShowCheckedTradeDatas").PerformClick();
			// Rows present and the progress panel hidden together mean the reading has finished.
			Ui.Until(() => trades.GetAllDatas().Count > 0 && !Ui.Field<ProgressPanel>(tab, "progressPanel1").Visible);
			List<TradeData> rows = trades.GetAllDatas();
			// Three rows in all. The two full Item+ lines become income, with field 20 as
			// SendCharacName, and the one Item- line becomes the expense. The short line and the
			// Gold+ line give no row.
			Assert.Equal(new[] { "her", "you" }, rows.Where(r => r.Type == TradeStyle.收入).Select(r => r.SendCharacName).OrderBy(n => n));
			TradeData expense = rows.Single(r => r.Type == TradeStyle.支出);
			// For the expense, field 4 is the sender and field 20 the receiver, 3037 maps to the
			// name set above and 5 is the count. Dtime joins the file name's date digits with
			// 142530 read as 14:25:30.
			Assert.Equal(("me", "him", 3037, "交易物品", 5, "2024-01-05 14:25:30"), (expense.SendCharacName, expense.CharacNameReceive, expense.ItemCode, expense.ItemName, expense.ItemNumber, expense.Dtime));
		}

		[Fact]
		public void TradeLogWithoutFilesOrChoiceAndTutorialShowTheCodesMessages()
		{
			string empty = Path.Combine(Path.GetTempPath(), "notrade" + Tag);
			Directory.CreateDirectory(empty);
			TradeLogPan tab = TradeLog();
			Ui.Field<GridEx<FileData>>(tab, "gridFiles").SetDatas(new List<FileData>());
			using (MessageBoxes boxes = new MessageBoxes())
			{
				// With an empty folder and an empty file list, Start and then the show button are
				// each expected to raise one message, and barButtonItem1 a third with a fixed
				// text.
				tab.Start(empty);
				Ui.Field<BarButtonItem>(tab, "BtnShowCheckedTradeDatas").PerformClick();
				Ui.Until(() => boxes.Texts.Count == 2);
				Ui.Field<BarButtonItem>(tab, "barButtonItem1").PerformClick();
				Ui.Until(() => boxes.Texts.Count == 3);
				Assert.Equal(new[] { "", "", "http://drive.tradelogs.example/TradeContent" }, boxes.Texts);
			}
		}
	}
}
