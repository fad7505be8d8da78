/*
 * Exercises the gold auction screen end to end, through its real controls and the game database.
 * Gx polls the open forms with a Windows Forms timer, so a modal dialog that a click opens is
 * answered from inside that dialog's own message loop; each When timer is therefore created before
 * the click and disposed by a using block afterwards. Open logs in, opens the screen, empties the
 * gmtool_2021 template table and refreshes, so every test starts with no templates. Tests then add
 * templates through FormAddAuctionItem, publish or share them, and read the outcome back with SQL.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GMTool.Models.DnfSql.taiwan_cain_auction_gold;
using GMTool.UI.Dock.auction_gold;
using GMTool.UI.LeftPans.Exui;
using SqlSugar;
using Xunit;

namespace GMTool.Tests
{
	/// <summary>Private fields and the answering of modal windows, for the auction, event and reward tests.</summary>
	internal static class Gx
	{
		/// <summary>While it lives, the first visible form of type T that matches is handled by act.</summary>
		public static Timer When<T>(Action<T> act, Func<T, bool> match = null) where T : Form
		{
			// This Windows Forms timer raises Tick on the UI thread, and only while a message loop
			// runs. A ShowDialog started by PerformClick runs such a loop, which is how act
			// reaches a dialog while the click is still blocked.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
				if (form != null)
				{
					// Stopped before act, so the handler cannot fire again while act runs, for
					// instance when act pumps messages or opens another dialog. Only the first
					// matching form is ever handled.
					timer.Stop();
					act(form);
				}
			};
			timer.Start();
			// Returned so the caller can dispose it; disposing stops the polling when the expected
			// form never appears.
			return timer;
		}

		/// <summary>Answers the next file dialog (Mono's own) with the path.</summary>
		public static Timer FileDialog(string path)
		{
			// The dialog is matched by its type name only. The first ComboBox in DropDown style
			// takes the path, then the dialog's AcceptButton is cast to Button and pressed. First
			// throws when no such combo box exists.
			return When<Form>(f => { f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path; ((Button)f.AcceptButton).PerformClick(); }, f => f.GetType().Name == "DialogForm");
		}
	}

	/// <summary>金币拍卖行 (J81–J88, J112) on item codes the test makes.</summary>
	public class AuctionTests
	{
		/// <summary>
		/// Ticks / 10000 is milliseconds; modulo 1000000 puts the code in 3000000..3999999, so a
		/// millisecond count ending in 123456 gives 3123456. It is static readonly and so fixed
		/// once for the class, and tests keep apart by using Code, Code + 1 and Code + 2.
		/// </summary>
		private static readonly int Code = 3000000 + (int)(DateTime.Now.Ticks / 10000 % 1000000);

		/// <summary>
		/// A property, so it follows the clock on each read. The yyyyMM format adds six digits,
		/// four for the year and two for the month.
		/// </summary>
		private static string History => "auction_history_" + DateTime.Now.ToString("yyyyMM");

		/// <summary>The screen as the left pane's 金币拍卖行 shows it, loaded, templates refreshed from the database.</summary>
		private static Auction_goldEx Open()
		{
			Session.Login();
			NewTools main = Ui.MainWindow();
			Ui.Find<ButtonItem>(main, b => b.Text.Trim() == "金币拍卖行").PerformClick();
			Auction_goldEx screen = Ui.Find<Auction_goldEx>(main);
			// IsLoaded is a private field of the screen, and it must be true together with Enabled
			// before the template table is touched.
			Ui.Until(() => Ui.Field<bool>(screen, "IsLoaded") && screen.Enabled);
			// Templates are cleared in the database directly, and then the refresh button makes
			// the grid reload. The condition that follows proves the grid shows the empty table
			// rather than earlier rows.
			Session.Exec("DELETE FROM gmtool_2021.auction_main");
			Ui.Field<BarButtonItem>(screen, "BarRefItems").PerformClick();
			Ui.Until(() => Templates(screen).Length == 0);
			return screen;
		}

		private static AuctionMain[] Templates(Auction_goldEx screen)
		{
			return Ui.Field<DevExpressEx.Grids.GridEx<AuctionMain>>(screen, "gridAuctions").GetAllDatas().ToArray();
		}

		/// <summary>Fills 添加商品 with code, count and unit price and presses 添加; returns the form.</summary>
		private static FormAddAuctionItem Fill(FormAddAuctionItem form, int code, string count, string price)
		{
			Ui.Field<TextEdit>(form, "item_id").Text = code.ToString();
			Ui.Field<TextEdit>(form, "add_info").Text = count;
			Ui.Field<TextEdit>(form, "unit_price").Text = price;
			Ui.Field<SimpleButton>(form, "BtnAddShopItem").PerformClick();
			return form;
		}

		[Fact]
		public void TwoTemplatesListedThreeTimesAreFoundByCode()
		{
			Auction_goldEx screen = Open();
			// Each code gets count 2 and price (code - Code + 1) * 100, which is 100 for Code and
			// 200 for Code + 1.
			foreach (int code in new[] { Code, Code + 1 })
			{
				// Created before BarAddItem is clicked, because the add form opens modally and the
				// click does not return until it closes.
				using (Gx.When<FormAddAuctionItem>(f => Fill(f, code, "2", (code - Code + 1) * 100 + "")))
				{
					Ui.Field<BarButtonItem>(screen, "BarAddItem").PerformClick();
					Ui.Until(() => Templates(screen).Any(t => t.item_id == code));
				}
			}
			Ui.Field<BarButtonItem>(screen, "BarCheckGrid1All").PerformClick();
			Ui.Field<BarEditItem>(screen, "TextAddNumber").EditValue = "3";
			Ui.Field<BarButtonItem>(screen, "BtnAddAuctionGoldItems").PerformClick();
			// GROUP_CONCAT is NULL while no row matches, and the CAST makes a found result come
			// back as text. The is string test below therefore separates nothing listed from
			// something listed.
			string listed = "SELECT CAST(GROUP_CONCAT(item_id, ':', unit_price, ':', add_info, ':', owner_name ORDER BY auction_id) AS CHAR) FROM taiwan_cain_auction_gold.auction_main WHERE item_id IN (@p0, @p1)";
			Ui.Until(() => screen.Enabled && Session.Scalar(listed, Code, Code + 1) is string);
			string row1 = Code + ":100:2:GMTool", row2 = Code + 1 + ":200:2:GMTool";
			// Rows are expected round by round in auction_id order: Code:100:2:GMTool, then
			// Code+1:200:2:GMTool, and that pair three times, giving six entries joined by commas.
			Assert.Equal(string.Join(",", Enumerable.Repeat(row1 + "," + row2, 3)), Session.Scalar(listed, Code, Code + 1));
			// Deleting the checked templates must empty both the grid and the gmtool_2021 table,
			// while the search below still finds the published rows.
			Ui.Field<BarButtonItem>(screen, "BarDeleteGrid1CheckRows").PerformClick();
			Ui.Until(() => Templates(screen).Length == 0);
			Assert.Equal(0L, Session.Scalar("SELECT COUNT(*) FROM gmtool_2021.auction_main"));

			DevExpress.XtraBars.Navigation.OfficeNavigationBar nav = Ui.Field<DevExpress.XtraBars.Navigation.OfficeNavigationBar>(screen, "NavBarTop");
			// The second navigation item shows the search view, which is then looked up inside the
			// screen.
			nav.SelectedItem = nav.Items[1];
			SearchAuctionGoldEx search = Ui.Find<SearchAuctionGoldEx>(screen);
			Ui.Field<TextEdit>(search, "TextKeyWord").Text = Code.ToString();
			Ui.Field<SimpleButton>(search, "BtnSearch").PerformClick();
			var found = Ui.Field<DevExpressEx.Grids.GridEx<AuctionMain>>(search, "gridAuctions");
			// Three rows are expected, the three listings of Code. The assertion on every row's
			// code, price and owner shows that none of Code + 1 is among them.
			Ui.Until(() => found.RowCount == 3);
			Assert.All(found.GetAllDatas(), a => Assert.Equal((Code, 100, "GMTool"), (a.item_id, a.unit_price, a.owner_name)));
		}

		[Fact]
		public void PublishingFreesTheScreenOnlyOnceTheItemsAreListed()
		{
			Auction_goldEx screen = Open();
			using (Gx.When<FormAddAuctionItem>(f => Fill(f, Code + 2, "1", "100")))
			{
				Ui.Field<BarButtonItem>(screen, "BarAddItem").PerformClick();
				Ui.Until(() => Templates(screen).Length == 1);
			}
			Ui.Field<BarButtonItem>(screen, "BarCheckGrid1All").PerformClick();
			Ui.Field<BarEditItem>(screen, "TextAddNumber").EditValue = "100";
			Ui.Field<BarButtonItem>(screen, "BtnAddAuctionGoldItems").PerformClick();
			// The count is read as soon as the screen is enabled again, so all 100 listings must
			// already be in the table by then.
			Ui.Until(() => screen.Enabled);
			Assert.Equal(100L, Session.Scalar("SELECT COUNT(*) FROM taiwan_cain_auction_gold.auction_main WHERE item_id = @p0", Code + 2));
		}

		[Fact]
		public void BadPricesAndEquipmentWithoutDurabilityGiveTheCodesMessages()
		{
			// The form is shown without ShowDialog, so Fill is called directly and each press
			// returns at once. The texts of the message boxes shown meanwhile gather in
			// boxes.Texts.
			using (MessageBoxes boxes = new MessageBoxes())
			using (FormAddAuctionItem form = new FormAddAuctionItem())
			{
				form.Show();
				// Price 0 is refused with an empty message text.
				Fill(form, Code, "1", "0");
				// 100 × 20000000 = 2000000000, which is the total the second message quotes.
				Fill(form, Code, "100", "20000000");
				// With seal_flag checked, count 1 and price 100 are refused as well, and the third
				// message text is empty.
				Ui.Field<CheckEdit>(form, "seal_flag").Checked = true;
				Fill(form, Code, "1", "100");
				Ui.Until(() => boxes.Texts.Count == 3);
				Assert.Equal(new[] { "", "商品总价不能超过20E！ 当前商品总价：2000000000\r\n\r\n商品总价计算方式为：单价 x 道具数量 请重新设置单价或道具数量", "" }, boxes.Texts);
				// No attempt was accepted, so the form never set OK.
				Assert.NotEqual(DialogResult.OK, form.DialogResult);
			}
		}

		[Fact]
		public void OpeningTheGoldAuctionMakesThisMonthsHistoryTablesAndClosingDropsThem()
		{
			Auction_goldEx screen = Open();
			BarCheckItem open = Ui.Field<BarCheckItem>(screen, "CheckAutuctionGoldIsOpen");
			string tables = "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = 'taiwan_cain_auction_gold' AND table_name IN (@p0, @p1)";
			open.Checked = true;
			// Both names must exist for the current month: auction_history_yyyyMM, and the same
			// name with _history_buyer_ in place of _history_.
			Ui.Until(() => Convert.ToInt32(Session.Scalar(tables, History, History.Replace("_history_", "_history_buyer_"))) == 2);
			open.Checked = false;
			Ui.Until(() => Convert.ToInt32(Session.Scalar(tables, History, History.Replace("_history_", "_history_buyer_"))) == 0);
		}

		[Fact]
		public void TemplatesSharedToAFileImportBackAndDefaultsImportFromTheSettingsFile()
		{
			Auction_goldEx screen = Open();
			// Two templates go into the server table, with auction_id 1 and 2 and prices 7 and 8.
			AppCore.NowSql.Db(Models.DnfSql.Enums.Database.gmtool_2021).Insertable(new[] { new AuctionMain { auction_id = 1, item_id = Code, unit_price = 7 }, new AuctionMain { auction_id = 2, item_id = Code, unit_price = 8 } }).ExecuteCommand();
			// The settings file is the SQLite database GMTool.db under AppCore.ConfPath.
			// InitTables creates auction_main there, and the table is then emptied and given one
			// row, id 5, price 9.
			SqlSugarClient local = new SqlSugarClient(new ConnectionConfig { ConnectionString = "DataSource=" + Path.Combine(AppCore.ConfPath, "GMTool.db"), DbType = DbType.Sqlite, IsAutoCloseConnection = true, InitKeyType = InitKeyType.Attribute });
			local.CodeFirst.InitTables(typeof(AuctionMain));
			local.Ado.ExecuteCommand("DELETE FROM auction_main");
			local.Insertable(new AuctionMain { auction_id = 5, item_id = Code, unit_price = 9 }).ExecuteCommand();
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
			// The order matters. Export writes the two server templates to the file, the second
			// button imports them back from the chosen file, and the third imports from the
			// settings file.
			string[] buttons = { "BtnExportShopItem", "BtnImportSelectShopItem", "BtnImportNowShopItem" };
			using (MessageBoxes boxes = new MessageBoxes())
			using (FormImportGoldItems form = new FormImportGoldItems())
			{
				form.Show();
				for (int i = 0; i < buttons.Length; i++)
				{
					using (Gx.FileDialog(file))
					{
						Ui.Field<SimpleButton>(form, buttons[i]).PerformClick();
						// i + 1 texts mean that this press has reported, and Enabled shows that
						// its work has ended.
						Ui.Until(() => boxes.Texts.Count == i + 1 && form.Enabled);
					}
				}
				Assert.Equal(new[] { "导出成功：" + file, "本次共导入：2个商品", "本次共导入：1个商品" }, boxes.Texts);
			}
			// Drops the table that the test created in the settings file.
			local.Ado.ExecuteCommand("DROP TABLE auction_main");
			// The starting 7 and 8, another 7 and 8 from the shared file, and 9 from the settings
			// file give 7,7,8,8,9.
			Assert.Equal("7,7,8,8,9", Session.Scalar("SELECT GROUP_CONCAT(unit_price ORDER BY unit_price) FROM gmtool_2021.auction_main"));
			// No two of the five rows share an auction_id, although the shared file repeats ids 1
			// and 2.
			Assert.Equal(5, Convert.ToInt32(Session.Scalar("SELECT COUNT(DISTINCT auction_id) FROM gmtool_2021.auction_main")));
		}

		[Fact]
		public void SharingAgainToTheSameFileReplacesIt()
		{
			// Only the login and the emptied template table are needed here.
			Open();
			AppCore.NowSql.Db(Models.DnfSql.Enums.Database.gmtool_2021).Insertable(new AuctionMain { auction_id = 1, item_id = Code, unit_price = 7 }).ExecuteCommand();
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
			using (MessageBoxes boxes = new MessageBoxes())
			using (FormImportGoldItems form = new FormImportGoldItems())
			{
				form.Show();
				for (int i = 0; i < 2; i++)
				{
					using (Gx.FileDialog(file))
					using (Gx.When<Form>(f => f.DialogResult = DialogResult.Yes, f => f.GetType().Name == "MessageBoxForm"))
					{
						Ui.Field<SimpleButton>(form, "BtnExportShopItem").PerformClick();
						Ui.Until(() => boxes.Texts.Count == i + 1);
					}
				}
			}
			SqlSugarClient shared = new SqlSugarClient(new ConnectionConfig { ConnectionString = "DataSource=" + file, DbType = DbType.Sqlite, IsAutoCloseConnection = true, InitKeyType = InitKeyType.Attribute });
			// Exactly one row is in the file, so the second export replaced the first instead of
			// adding to it.
			Assert.Single(shared.Queryable<AuctionMain>().ToList());
		}
	}
}
