/*
 * Exercises the account screen's mail tabs and ban list on characters the tests create. Tag and
 * Item come from the clock once per run, so names, accounts and item codes differ between runs.
 * Charac inserts an account plus a character and returns the CharacAllData the character grid
 * would hold. Tab opens 账号管理, picks a tab by caption and loads the given characters, and AddItems
 * drives the item picker from a WinForms timer while the add button is clicked. Each test then
 * acts through the tab's buttons and checks the postal, letter and member_punish_info tables
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpressEx.Grids;
using DevExpress.XtraGrid.Views.Base;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool;
using GMTool.UI.Dock.UserTool.Panels;
using GMTool.UI.Dock.UserTool.Panels.Pun;
using GMTool.UI.Dock.UserTool.SearchPostalLog;
using GMTool.UI.Exui.SearchItemDataUI;
using GMTool.UI.LeftPans;
using GMTool.UI.LeftPans.Exui;
using Xunit;

namespace GMTool.Tests
{
	/// <summary>
	/// The account screen's mail tabs 发送邮件, 批量邮件, 邮件记录, the item picker and 停封列表.
	/// </summary>
	public class PostalTests
	{
		/// <summary>
		/// Ticks written out have 18 digits for present times, so Substring(9) keeps the last nine:
		/// 637000000123456789 gives 123456789.
		/// </summary>
		private static readonly string Tag = DateTime.Now.Ticks.ToString().Substring(9);

		/// <summary>
		/// Uses Tag's last six digits: 456789 % 90000 = 6789 gives Item 906789. Codes stay in
		/// 900000–989999, and the tests use Item to Item + 5.
		/// </summary>
		private static readonly int Item = 900000 + int.Parse(Tag.Substring(3)) % 90000;

		/// <summary>A new account (name Account(name)) with one character; returns the character as the character list holds it.</summary>
		private static CharacAllData Charac(string name)
		{
			// One batch: the account insert, the character with m_id = LAST_INSERT_ID() (the
			// account's id), then SELECT LAST_INSERT_ID(), now the character's id. The name is
			// stored in GbkToLatin1New form, the same as the returned CharName.
			int cid = Convert.ToInt32(Session.Scalar("INSERT INTO d_taiwan.accounts (accountname) VALUES (@p0); INSERT INTO taiwan_cain.charac_info (m_id, charac_name) VALUES (LAST_INSERT_ID(), @p1); SELECT LAST_INSERT_ID()",
				Account(name), (name + Tag).GbkToLatin1New()));
			return new CharacAllData { charac_no = cid, CharName = (name + Tag).GbkToLatin1New(), Checked = true };
		}

		private static string Account(string name)
		{
			// A string's hash code is the same throughout one process, so Account gives the same
			// name for the same argument during a run, which the ban test compares against; Tag
			// makes it differ between runs.
			return "m" + name.GetHashCode().ToString("x") + Tag;
		}

		private static int Count(string table, string column, int value)
		{
			return Convert.ToInt32(Session.Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @p0", value));
		}

		/// <summary>The account screen with the tab of this caption shown and these characters in the list (the first focused).</summary>
		private static T Tab<T>(string caption, params CharacAllData[] characs) where T : Control
		{
			Session.Login();
			NewTools main = Ui.MainWindow();
			Ui.Find<LeftPan>(main).Controls.OfType<ButtonItem>().Single(b => b.Text.Trim() == "账号管理").PerformClick();
			Ui.Until(() => main.DockUser != null);
			// XtraTabNames has a member named by each caption, whose value is the tab index; an
			// unknown caption makes Enum.Parse throw.
			Ui.Field<XtraTabControl>(main.DockUser, "xtraTabControl1").SelectedTabPageIndex = (int)Enum.Parse(typeof(XtraTabNames), caption);
			// No characters gives a null list, not an empty one; row 0, the first character, is
			// focused.
			main.DockUser.characGridEx1.SetDatas(characs.Length == 0 ? null : characs.ToList());
			main.DockUser.characGridEx1.View.FocusedRowHandle = 0;
			Ui.Until(() => Ui.Find<T>(main.DockUser) != null);
			return Ui.Find<T>(main.DockUser);
		}

		/// <summary>Clicks the button once per item code; the item picker that opens adds that code (count 2).</summary>
		private static void AddItems(Action click, params int[] codes)
		{
			int next = 0;
			FormSelectPostalItem form = null;
			// A WinForms timer ticks on the UI thread whenever messages are pumped, so while
			// click() runs it can find the visible picker, type the current code from next with
			// count 2, and press its add button.
			using (Timer picker = new Timer { Interval = 50 })
			{
				picker.Tick += (s, e) =>
				{
					form = Application.OpenForms.OfType<FormSelectPostalItem>().FirstOrDefault(f => f.Visible);
					if (form != null)
					{
						Ui.Field<TextEdit>(form, "item_id").Text = next.ToString();
						Ui.Field<TextEdit>(form, "add_info").Text = "2";
						Ui.Field<SimpleButton>(form, "BtnAddPostalItem").PerformClick();
					}
				};
				picker.Start();
				foreach (int code in codes)
				{
					next = code;
					click();
					// form is the picker the last tick found; if none showed during click(), it is
					// null here and the test fails.
					form.Dispose();
				}
			}
		}

		/// <summary>The 发送邮件 tab with an empty item list.</summary>
		private static PanSendPostal SendTab(params CharacAllData[] characs)
		{
			PanSendPostal tab = Tab<PanSendPostal>("发送邮件", characs);
			// Emptying the item list leaves only the items the test adds.
			Ui.Field<GridEx<PostalSaveData>>(tab, "gridPostal").SetDatas(null);
			return tab;
		}

		[Fact]
		public void SendMailWithTwoItemsToTheSelectedCharacter()
		{
			CharacAllData charac = Charac("邮件");
			PanSendPostal tab = SendTab(charac);
			// the sender and letter text are kept in the settings
			Ui.Field<TextEdit>(tab, "textPostalSendName").Text = "管理员";
			Ui.Field<MemoEdit>(tab, "textPostalSendText").Text = "礼物";
			using (MessageBoxes boxes = new MessageBoxes())
			{
				Ui.Field<SimpleButton>(tab, "BtnSavePostalText").PerformClick();
				Ui.Until(() => boxes.Texts.Count == 1);
			}
			// they are read back from the database, as after a restart
			System.Threading.Tasks.Task<GMToolSetting> restart = new GMTool.Models.DnfCommon(null).GetGmtoolSettingAsync(null);
			Ui.Until(() => restart.IsCompleted);
			AppCore.CurrentGameData.GmtoolSet = restart.Result;
			AddItems(() => Ui.Field<SimpleButton>(tab, "BtnAddPostalItem").PerformClick(), Item, Item + 1);
			Ui.Field<SimpleButton>(tab, "BtnSendPostal").PerformClick();
			// Two items give two postal rows, and two letter rows as checked next; the wait also
			// needs the tab enabled again.
			Ui.Until(() => tab.Enabled && Count("taiwan_cain_2nd.postal", "receive_charac_no", charac.charac_no) == 2);
			Assert.Equal(2, Count("taiwan_cain_2nd.letter", "charac_no", charac.charac_no));
			Assert.Equal("管理员".GbkToLatin1New(), Session.Scalar("SELECT DISTINCT send_charac_name FROM taiwan_cain_2nd.postal WHERE receive_charac_no = @p0", charac.charac_no));
			Assert.Equal("礼物".GbkToLatin1New(), Session.Scalar("SELECT DISTINCT letter_text FROM taiwan_cain_2nd.letter WHERE charac_no = @p0", charac.charac_no));
			Assert.Equal(2L, Session.Scalar("SELECT COUNT(*) FROM taiwan_cain_2nd.postal WHERE receive_charac_no = @p0 AND add_info = 2 AND item_id IN (@p1, @p2)", charac.charac_no, Item, Item + 1));
		}

		[Fact]
		public void SendingWithoutARecipientShowsTheMessageAndSendsNothing()
		{
			// With no characters there is no recipient; the postal count for Item + 2 is taken
			// before the click and must not change.
			PanSendPostal tab = SendTab();
			AddItems(() => Ui.Field<SimpleButton>(tab, "BtnAddPostalItem").PerformClick(), Item + 2);
			int before = Count("taiwan_cain_2nd.postal", "item_id", Item + 2);
			using (MessageBoxes boxes = new MessageBoxes())
			{
				Ui.Field<SimpleButton>(tab, "BtnSendPostal").PerformClick();
				Ui.Until(() => boxes.Texts.Count == 1);
				Assert.Equal("", boxes.Texts[0]);
			}
			Assert.Equal(before, Count("taiwan_cain_2nd.postal", "item_id", Item + 2));
		}

		[Fact]
		public void BatchMailGoesToEachCharacterOfTheListOnce()
		{
			CharacAllData[] characs = { Charac("批量A"), Charac("批量B"), Charac("批量C") };
			PanSendPostalArr tab = Tab<PanSendPostalArr>("批量邮件", characs);
			// a fresh tool's settings hold no sender
			AppCore.CurrentGameData.GmtoolSet.PostalSendName = null;
			GridEx<PostalSaveData> saved = Ui.Field<GridEx<PostalSaveData>>(tab, "gridMain");
			Ui.Until(() => saved.Grid.DataSource != null);
			// The batch list is cleared so the counts below start from zero.
			Ui.Field<BarButtonItem>(tab, "BarClearChar").PerformClick();
			// the same characters added twice stay in the list once
			var list = Ui.Field<GMTool.UI.Dock.UserTool.CharacGrids.CharacGridEx>(tab, "GridCharac");
			for (int i = 0; i < 2; i++)
			{
				Ui.Field<BarButtonItem>(tab, "BarAddCharacs").PerformClick();
				Ui.Until(() => !AppCore.MainForm.UseWaitCursor);
				Assert.Equal(3, list.AllDatas.Count);
			}
			// after 移除选中角色 and after 全部清空 the removed characters are added again
			Array.ForEach(characs, c => c.Checked = c == characs[0]);
			Ui.Field<BarButtonItem>(tab, "BarRemoveCheckChar").PerformClick();
			UserTool.Run(() => Ui.Field<BarButtonItem>(tab, "BarAddCharacs").PerformClick());
			Assert.Equal(3, list.AllDatas.Count);
			Ui.Field<BarButtonItem>(tab, "BarClearChar").PerformClick();
			UserTool.Run(() => Ui.Field<BarButtonItem>(tab, "BarAddCharacs").PerformClick());
			// The add after 全部清空 ran with only the first character checked; with all three
			// checked, adding again must still give 3 rows.
			Array.ForEach(characs, c => c.Checked = true);
			UserTool.Run(() => Ui.Field<BarButtonItem>(tab, "BarAddCharacs").PerformClick());
			Assert.Equal(3, list.AllDatas.Count);
			// the item goes to the saved list (local settings database)
			AddItems(() => Ui.Field<BarButtonItem>(tab, "BarAddPostalItem").PerformClick(), Item + 3);
			Ui.Until(() => saved.GetAllDatas().Any(p => p.item_id == Item + 3));
			// Only the new item is checked, so the send carries it alone and its count grows by 3,
			// one per character.
			saved.GetAllDatas().ForEach(p => p.Checked = p.item_id == Item + 3);
			int before = Count("taiwan_cain_2nd.postal", "item_id", Item + 3);
			using (new MessageBoxes(DialogResult.Yes))
			{
				Ui.Field<SimpleButton>(tab, "BtnSendPostal").PerformClick();
				Ui.Until(() => tab.Enabled && Count("taiwan_cain_2nd.postal", "item_id", Item + 3) == before + 3);
				// One letter each shows that no character was sent mail twice.
				Assert.All(characs, c => Assert.Equal(1, Count("taiwan_cain_2nd.letter", "charac_no", c.charac_no)));
				// 删除选中 removes it from the saved list (and the settings database) again
				Ui.Field<BarButtonItem>(tab, "BarDelCheckPostalGrid").PerformClick();
				Ui.Until(() => !saved.GetAllDatas().Any(p => p.item_id == Item + 3));
			}
		}

		[Fact]
		public void BatchMailItemListClearsBusyWithNothingCheckedAndReportsAFailedSave()
		{
			PanSendPostalArr tab = Tab<PanSendPostalArr>("批量邮件");
			GridEx<PostalSaveData> saved = Ui.Field<GridEx<PostalSaveData>>(tab, "gridMain");
			Ui.Until(() => saved.Grid.DataSource != null);
			// a row that is no longer in the settings database (removed by another window)
			saved.SetDatas(new List<PostalSaveData> { new PostalSaveData { Pid = -1, item_id = Item + 5 } });
			using (MessageBoxes boxes = new MessageBoxes())
			{
				// With nothing checked, the delete must give one message and leave the wait cursor
				// off.
				Ui.Field<BarButtonItem>(tab, "BarDelCheckPostalGrid").PerformClick();
				Assert.Single(boxes.Texts);
				Assert.False(AppCore.MainForm.UseWaitCursor);
				// The save must then report its failure as a second message once groupControl2 is
				// enabled again.
				Ui.Field<BarButtonItem>(tab, "BarSavePostalArr").PerformClick();
				Ui.Until(() => Ui.Field<GroupControl>(tab, "groupControl2").Enabled);
				Assert.Equal(2, boxes.Texts.Count);
			}
		}

		private static List<PostalSearch> Search(SearchPostalLogEx tab, string type, bool ignoreReceived = false)
		{
			// Sets the type and the filter, then empties the result grid, so a non-null DataSource
			// after the click means the new search has bound its rows, which are returned.
			Ui.Field<ComboBoxEdit>(tab, "ComPostalLogCharType").EditValue = type;
			Ui.Field<CheckEdit>(tab, "CheckIsgnoreDelete").Checked = ignoreReceived;
			GridEx<PostalSearch> grid = Ui.Field<GridEx<PostalSearch>>(tab, "gridPostals");
			grid.SetDatas(null);
			Ui.Field<SimpleButton>(tab, "BtnSearchPostalLog").PerformClick();
			Ui.Until(() => tab.Enabled && grid.Grid.DataSource != null);
			return grid.GetAllDatas();
		}

		[Fact]
		public void MailLogSearchesByRecipientAndItemCodeThenDeletesTheCharactersMail()
		{
			CharacAllData charac = Charac("记录");
			CharacAllData other = Charac("收信");
			// Seeds two letters with ids past the current maximum, a postal row for each with item
			// Item + 4 and delete_flag 0 and 1, and a third postal row sent by the character to
			// other; the flagged row is the one 过滤已领取 leaves out.
			Session.Exec("SET @l = (SELECT IFNULL(MAX(letter_id), 0) FROM taiwan_cain_2nd.letter); INSERT INTO taiwan_cain_2nd.letter (letter_id, charac_no) VALUES (@l + 1, @p0), (@l + 2, @p0);"
				+ "INSERT INTO taiwan_cain_2nd.postal (receive_charac_no, item_id, letter_id, delete_flag, occ_time) VALUES (@p0, @p1, @l + 1, 0, NOW()), (@p0, @p1, @l + 2, 1, NOW());"
				+ "INSERT INTO taiwan_cain_2nd.postal (send_charac_no, receive_charac_no, occ_time) VALUES (@p0, @p2, NOW())", charac.charac_no, Item + 4, other.charac_no);
			SearchPostalLogEx tab = Tab<SearchPostalLogEx>("邮件记录", charac);
			AppCore.CurrentGameData.ItemDatas[Item + 4] = "记录物品";
			Assert.Equal(2, Search(tab, "收件人").Count);
			// 发件人 finds the mail the character sent, with the recipient in the 收件人 column
			Assert.Equal("收信" + Tag, Assert.Single(Search(tab, "发件人")).charac_name);
			// 过滤已领取 leaves out the received mail
			Assert.Single(Search(tab, "收件人", true));
			// the code box (shown for 指定代码) opens the item picker, where a double-click picks the code
			Ui.Field<ComboBoxEdit>(tab, "ComPostalLogCharType").EditValue = "指定代码";
			// shown keeps the last visible picker through ??, so it is still set after the picker
			// closes and can be disposed after the using block.
			FormSelectPostalItem shown = null;
			using (Timer picker = new Timer { Interval = 50 })
			{
				picker.Tick += (s, e) =>
				{
					shown = Application.OpenForms.OfType<FormSelectPostalItem>().FirstOrDefault(f => f.Visible) ?? shown;
					SearchItemDatasEx items = shown == null ? null : Ui.Field<SearchItemDatasEx>(shown, "searchItemDatasEx1");
					if (items != null && shown.Visible)
					{
						// The picker's list becomes one focused PvfItem with code Item + 4;
						// OnDoubleClick is not public, so reflection calls it the way a
						// double-click on that row would.
						Ui.Field<GridEx<PvfItem>>(items, "gridEx").SetDatas(new List<PvfItem> { new PvfItem { ItemCode = Item + 4 } });
						items.View.FocusedRowHandle = 0;
						typeof(BaseView).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(items.View, null);
					}
				};
				picker.Start();
				Ui.Find<Button>(Ui.Field<ButtonEdit>(tab, "textPostalLogCodeNumber")).PerformClick();
			}
			shown.Dispose();
			Assert.Equal((Item + 4).ToString(), Ui.Field<ButtonEdit>(tab, "textPostalLogCodeNumber").Text);
			List<PostalSearch> byCode = Search(tab, "指定代码");
			Assert.Equal(2, byCode.Count);
			Assert.All(byCode, p => Assert.Equal(("记录" + Tag, "记录物品"), (p.charac_name, p.ItemName)));
			// 搜索 - 代码 opens the same search in its own window
			Ui.Field<GridEx<PostalSearch>>(tab, "gridPostals").View.FocusedRowHandle = 0;
			Ui.Field<BarButtonItem>(tab, "BarSearchItemCode").PerformClick();
			FormSearchPostalLog form = null;
			Ui.Until(() => (form = Application.OpenForms.OfType<FormSearchPostalLog>().FirstOrDefault()) != null && Ui.Find<SearchPostalLogEx>(form).Enabled);
			Assert.Equal(2, Ui.Field<GridEx<PostalSearch>>(Ui.Find<SearchPostalLogEx>(form), "gridPostals").GetAllDatas().Count);
			Assert.Contains("物品：记录物品", form.Text);
			form.Close();
			// 选中角色邮件 deletes the character's mail after a confirmation quoting the style in 【】;
			// its letters must go too.
			Ui.Field<ComboBoxEdit>(tab, "ComDelPostalStyle").EditValue = "选中角色邮件";
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
			{
				Ui.Field<SimpleButton>(tab, "BtnDelPostals").PerformClick();
				Ui.Until(() => tab.Enabled && Count("taiwan_cain_2nd.postal", "receive_charac_no", charac.charac_no) == 0);
				Assert.Equal("您确定要删除 【选中角色邮件】?", boxes.Texts[0]);
			}
			Assert.Equal(0, Count("taiwan_cain_2nd.letter", "charac_no", charac.charac_no));
		}

		[Fact]
		public void BanListShowsABannedAccountAndUnbansIt()
		{
			CharacAllData charac = Charac("停封");
			// The ban row is written directly for the character's account, with reason 外挂 in
			// GbkToLatin1New form and punish_type 1; the grid must show it converted back.
			int uid = Convert.ToInt32(Session.Scalar("SELECT m_id FROM taiwan_cain.charac_info WHERE charac_no = @p0", charac.charac_no));
			Session.Exec("INSERT INTO d_taiwan.member_punish_info (m_id, admin_id, reason, punish_type) VALUES (@p0, 'GMTool', @p1, 1)", uid, "外挂".GbkToLatin1New());
			PanPuns tab = Tab<PanPuns>("停封列表");
			GridEx<PunData> grid = Ui.Field<GridEx<PunData>>(tab, "gridPuns");
			Ui.Field<SimpleButton>(tab, "BtnRefPuns").PerformClick();
			PunData row = null;
			Ui.Until(() => (row = grid.GetAllDatas().FirstOrDefault(p => p.m_id == uid)) != null);
			Assert.Equal(Account("停封"), row.accountname);
			Assert.Equal("外挂", row.ReasonGrid);
			row.Checked = true;
			Ui.Field<SimpleButton>(tab, "BtnClearPuns").PerformClick();
			// Unbanning the checked row must remove it from member_punish_info and from the grid.
			Ui.Until(() => Count("d_taiwan.member_punish_info", "m_id", uid) == 0 && !grid.GetAllDatas().Contains(row));
		}
	}
}
