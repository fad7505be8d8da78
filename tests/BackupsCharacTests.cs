/*
 * Tests cloning, backing up, restoring, deleting and clearing characters through FormBackupsCharac
 * against the game databases. NewCharac writes an account and a character with rows in every part
 * the form copies, all filled from the number n. Parts reads the same parts back as one string, so
 * two equal strings mean two equal characters. Open searches for the source character with
 * DnfCommon and hands the result to the form, and Search, Press and Click then drive its private
 * controls by field name. Each test adds a random eight-hex tag to its names, so runs never share
 * characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.BackupsCharac;
using GMTool.UI.Dock.UserTool.CharacGrids;
using Xunit;

namespace GMTool.Tests
{
	/// <summary>克隆/备份 (J48–J52) on two characters the test makes.</summary>
	public class BackupsCharacTests
	{
		private static readonly string[] BackupTables = { "BackUps_Data", "Backups_account_cargo", "Backups_charac_inven_expand", "Backups_creature_items", "Backups_Letter", "Backups_Postal", "Backups_user_items" };

		/// <summary>A character on its own account with inventory, storage, account storage, an avatar, a pet and a mail.</summary>
		private static int NewCharac(string name, int n)
		{
			// n marks every blob and number, so characters made with different n differ in every
			// part; n = 11 gives the blob 0B 01 02.
			byte[] blob = { (byte)n, 1, 2 };
			Session.Exec("insert into d_taiwan.accounts(accountname) values(@p0)", name);
			int uid = Convert.ToInt32(Session.Scalar("select UID from d_taiwan.accounts where accountname=@p0", name));
			// The name is written through GbkToLatin1New and looked up the same way at the next
			// line, so the two agree.
			Session.Exec("insert into taiwan_cain.charac_info(m_id,charac_name,lev,job) values(@p0,@p1,60,1)", uid, name.GbkToLatin1New());
			int cid = Convert.ToInt32(Session.Scalar("select charac_no from taiwan_cain.charac_info where charac_name=@p0", name.GbkToLatin1New()));
			Session.Exec("insert into taiwan_cain_2nd.inventory(charac_no,money,inventory,equipslot,creature,inventory_capacity) values(@p0,@p1,@p2,@p2,@p2,@p1)", cid, n, blob);
			Session.Exec("insert into taiwan_cain_2nd.charac_inven_expand(charac_no,cargo,cargo_capacity) values(@p0,@p1,@p2)", cid, blob, n);
			Session.Exec("insert into taiwan_cain.account_cargo(m_id,money,cargo) values(@p0,@p1,@p2)", uid, n, blob);
			Session.Exec("insert into taiwan_cain_2nd.user_items(charac_no,it_id) values(@p0,@p1)", cid, n);
			Session.Exec("insert into taiwan_cain_2nd.creature_items(charac_no,it_id) values(@p0,@p1)", cid, n);
			// Both statements run in one command, in this order. The letter takes the next id (1
			// on an empty table, through ifnull), and the postal row then points at
			// max(letter_id), the letter just made.
			Session.Exec("insert into taiwan_cain_2nd.letter(letter_id,charac_no,letter_text) select ifnull(max(letter_id),0)+1,@p0,'hi' from taiwan_cain_2nd.letter;" +
				" insert into taiwan_cain_2nd.postal(receive_charac_no,item_id,letter_id) select @p0,@p1,max(letter_id) from taiwan_cain_2nd.letter", cid, n);
			return cid;
		}

		/// <summary>The character's parts, as one text to compare.</summary>
		private static string Parts(int cid)
		{
			// For n = 11 the text is 11/0B0102/0B0102|11|11|11|hi|0B0102|0B0102: money, inventory
			// and equipslot, then user items, creature items, mail items, letter texts, character
			// cargo and account cargo. concat_ws skips NULL parts, and concat gives NULL when any
			// argument is NULL, so a NULL inventory drops its whole part.
			return Convert.ToString(Session.Scalar("select concat_ws('|', (select concat(money,'/',hex(inventory),'/',hex(equipslot)) from taiwan_cain_2nd.inventory where charac_no=@p0)," +
				" (select group_concat(it_id) from taiwan_cain_2nd.user_items where charac_no=@p0), (select group_concat(it_id) from taiwan_cain_2nd.creature_items where charac_no=@p0)," +
				" (select group_concat(item_id) from taiwan_cain_2nd.postal where receive_charac_no=@p0), (select group_concat(letter_text) from taiwan_cain_2nd.letter where charac_no=@p0)," +
				" (select hex(cargo) from taiwan_cain_2nd.charac_inven_expand where charac_no=@p0)," +
				" (select hex(a.cargo) from taiwan_cain.account_cargo a join taiwan_cain.charac_info c on a.m_id=c.m_id where c.charac_no=@p0))", cid));
		}

		/// <summary>The form as 克隆/备份 opens it, with the named character as the checked one, loaded.</summary>
		private static FormBackupsCharac Open(string name)
		{
			Session.Login();
			// The search result becomes the form's characList, which supplies the source
			// character.
			System.Threading.Tasks.Task<List<CharacAllData>> found = new DnfCommon(null).SearchCharacsAsync(SearchUserType.角色, name);
			Ui.Until(() => found.IsCompleted);
			FormBackupsCharac form = new FormBackupsCharac { StartPosition = FormStartPosition.CenterParent, characList = found.Result };
			form.Show();
			Ui.Until(() => Ui.Find<XtraTabControl>(form).Visible);
			return form;
		}

		/// <summary>Types into a search box and presses its button; waits for the grid to fill.</summary>
		private static CharacGridEx Search(FormBackupsCharac form, string box, string grid, string text)
		{
			CharacGridEx gridEx = Ui.Field<CharacGridEx>(form, grid);
			// Cleared first, so a non-null DataSource afterwards can only come from this search.
			gridEx.Grid.DataSource = null;
			Press(form, box, text);
			Ui.Until(() => gridEx.Grid.DataSource != null);
			return gridEx;
		}

		/// <summary>Types into a search box on its tab page and presses its button.</summary>
		private static void Press(FormBackupsCharac form, string box, string text)
		{
			ButtonEdit edit = Ui.Field<ButtonEdit>(form, box);
			Control page = edit;
			// Climbs the parent chain to the tab page holding the box and selects it, so the box
			// is on the visible page when its button is pressed. The box must sit inside an
			// XtraTabPage.
			while (!(page is XtraTabPage))
				page = page.Parent;
			Ui.Find<XtraTabControl>(form).SelectedTabPage = (XtraTabPage)page;
			edit.Text = text;
			Ui.Find<Button>(edit).PerformClick();
		}

		/// <summary>Clicks a button or menu item and waits for the code's closing message.</summary>
		private static MessageBoxes Click(FormBackupsCharac form, string name, int messages = 1)
		{
			// Constructed with Yes, so confirmation prompts are answered and recorded as well; a
			// clone expects two texts, the prompt and the result.
			MessageBoxes boxes = new MessageBoxes(DialogResult.Yes);
			object control = Ui.Field<object>(form, name);
			if (control is BarItem item)
				item.PerformClick();
			else
				((SimpleButton)control).PerformClick();
			// messages is the number of texts to wait for. With 0, only Enabled counts, which the
			// delete test uses when no message is expected.
			Ui.Until(() => boxes.Texts.Count >= messages && form.Enabled);
			// Disposed before it is returned, but callers still read its Texts list afterwards.
			boxes.Dispose();
			return boxes;
		}

		/// <summary>Backs up the named character (checked in the target grid).</summary>
		private static void Backup(FormBackupsCharac form, string name)
		{
			CharacGridEx grid = Search(form, "TextSearchB", "Grid_B", name);
			((List<CharacAllData>)grid.Grid.DataSource)[0].Checked = true;
			Assert.Equal(new[] { "" }, Click(form, "BtnBackups").Texts);
		}

		private static long BackupRows(int cid)
		{
			// Counts the main backup rows of one character; the other backup tables are checked by
			// FromId instead.
			return Convert.ToInt64(Session.Scalar("select count(*) from gmtool_2021.BackUps_Data where charac_no=@p0", cid));
		}

		[Fact]
		public void CloneCopiesTheCheckedPartsOfAToB()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			int a = NewCharac("cA" + tag, 11), b = NewCharac("cB" + tag, 22);
			using (FormBackupsCharac form = Open("cA" + tag))
			{
				Search(form, "TextSearchB", "Grid_B", "cB" + tag);
				// The characters were made with n = 11 and n = 22, so they differ before cloning.
				Assert.NotEqual(Parts(a), Parts(b));
				// Two messages are expected: the confirmation naming the source and the target,
				// answered Yes, and then the result.
				MessageBoxes boxes = Click(form, "BtnCloneCharac", 2);
				Assert.Equal("您确定要将：[cA" + tag + "] 的选中信息克隆到: [cB" + tag + "] ?", boxes.Texts[0]);
				Assert.Equal("", boxes.Texts[1]);
				// Every part in Parts now matches the source, the account cargo included.
				Assert.Equal(Parts(a), Parts(b));
			}
		}

		[Fact]
		public void CloneWithoutTargetShowsTheMessageAndChangesNothing()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			int a = NewCharac("cA" + tag, 33);
			string before = Parts(a);
			using (FormBackupsCharac form = Open("cA" + tag))
			{
				// Without a B search no target is set, so a single empty-text message is shown and
				// the source keeps its parts.
				Assert.Equal(new[] { "" }, Click(form, "BtnCloneCharac").Texts);
			}
			Assert.Equal(before, Parts(a));
		}

		[Fact]
		public void RestoreBringsBackTheCheckedPartsAndKeepsTheUncheckedOnes()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			int a = NewCharac("rA" + tag, 44);
			// A second letter is added, so the backup holds hi,hi and a restore must bring both
			// back.
			Session.Exec("insert into taiwan_cain_2nd.letter(letter_id,charac_no,letter_text) values((select ifnull(max(l.letter_id),0)+1 from taiwan_cain_2nd.letter l),@p0,'hi')", a);
			using (FormBackupsCharac form = Open("rA" + tag))
			{
				Backup(form, "rA" + tag);
				string saved = Parts(a);
				// Each change alters one part: money is set to 1 and inventory to NULL.
				Session.Exec("update taiwan_cain_2nd.inventory set money=1, inventory=null where charac_no=@p0", a);
				Session.Exec("delete from taiwan_cain_2nd.user_items where charac_no=@p0", a);
				Session.Exec("delete from taiwan_cain_2nd.letter where charac_no=@p0", a);
				Session.Exec("update taiwan_cain_2nd.charac_inven_expand set cargo=null where charac_no=@p0", a);
				Assert.NotEqual(saved, Parts(a));
				// Gold is left out of the restore.
				Ui.Field<CheckEdit>(form, "checkGold").Checked = false;
				Search(form, "TextSearchC", "characGridEx3", "rA" + tag);
				Assert.Equal(new[] { "" }, Click(form, "BackCopyBackups").Texts);
				// Everything returns except money. The saved text starts with 44/, and since 44 is
				// 0x2C the hex parts never contain 44/. Replacing it with 1/ gives the value set
				// above.
				Assert.Equal(saved.Replace("44/", "1/"), Parts(a));
			}
		}

		[Fact]
		public void RestoreBringsBackExactlyTheSelectedOfTwoBackups()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			int a = NewCharac("tA" + tag, 77);
			// Taken before either backup, so the first backup holds this state.
			string older = Parts(a);
			using (FormBackupsCharac form = Open("tA" + tag))
			{
				Backup(form, "tA" + tag);
				// Every part changes before the second backup, except equipslot.
				Session.Exec("update taiwan_cain_2nd.inventory set money=2468, inventory=x'09' where charac_no=@p0; update taiwan_cain_2nd.user_items set it_id=88 where charac_no=@p0;" +
					" update taiwan_cain_2nd.creature_items set it_id=88 where charac_no=@p0; update taiwan_cain_2nd.postal set item_id=88 where receive_charac_no=@p0;" +
					" update taiwan_cain_2nd.letter set letter_text='yo' where charac_no=@p0; update taiwan_cain_2nd.charac_inven_expand set cargo=x'09' where charac_no=@p0;" +
					" update taiwan_cain.account_cargo a join taiwan_cain.charac_info c on a.m_id=c.m_id set a.cargo=x'09' where c.charac_no=@p0", a);
				Backup(form, "tA" + tag);
				string newer = Parts(a);
				CharacGridEx grid = Search(form, "TextSearchC", "characGridEx3", "tA" + tag);
				// Row 1 is expected to hold the newer backup and row 0 the older one. Restoring
				// the newer one first leaves the state as it is, and then the older one must
				// change every part back, so each restore replaces the parts rather than merging
				// them.
				foreach (int row in new[] { 1, 0 })
				{
					grid.View.FocusedRowHandle = row;
					Assert.Equal(new[] { "" }, Click(form, "BackCopyBackups").Texts);
					Assert.Equal(row == 1 ? newer : older, Parts(a));
				}
			}
		}

		[Fact]
		public void DeleteRemovesTheFocusedBackupWithItsRows()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			int a = NewCharac("张三" + tag, 55);
			using (FormBackupsCharac form = Open("张三" + tag))
			{
				Backup(form, "张三" + tag);
				Backup(form, "张三" + tag);
				// the backups are found and listed by the Chinese name
				CharacGridEx grid = Search(form, "TextSearchC", "characGridEx3", "张三" + tag);
				// BackupsCheckData is the focused backup, and its FromId ties its rows together
				// across the backup tables.
				Assert.Equal("张三" + tag, grid.BackupsCheckData.charac_name);
				int fromId = grid.BackupsCheckData.FromId;
				// Delete shows no message, so 0 texts are awaited and the list must be empty.
				Assert.Empty(Click(form, "BarDeleteChecked", 0).Texts);
				// One of the two backups is left, both in the table and in the grid.
				Ui.Until(() => BackupRows(a) == 1 && ((List<BackUps_Data>)grid.Grid.DataSource).Count == 1);
				// BackUps_Data is skipped because it was counted per character above. The other
				// tables must have no row left for the deleted FromId.
				foreach (string table in BackupTables.Skip(1))
				{
					Assert.Equal(0L, Convert.ToInt64(Session.Scalar("select count(*) from gmtool_2021." + table + " where FromId=@p0", fromId)));
				}
			}
		}

		[Fact]
		public void DeleteWithNoBackupFocusedAndASearchThatFailsShowTheMessageAndClearBusy()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			NewCharac("dA" + tag, 88);
			using (FormBackupsCharac form = Open("dA" + tag))
			{
				// No backup was searched or focused, so Delete reports with one empty-text message
				// and must leave the wait cursor off.
				Assert.Equal(new[] { "" }, Click(form, "BarDeleteChecked").Texts);
				Assert.False(AppCore.MainForm.UseWaitCursor);
				// Within this scope the search fails at login. The error text must contain denied,
				// and the wait cursor is cleared after it.
				using (Session.FailingLogin())
				using (MessageBoxes boxes = new MessageBoxes())
				{
					Press(form, "TextSearchC", "dA" + tag);
					Ui.Until(() => boxes.Texts.Count == 1 && !AppCore.MainForm.UseWaitCursor);
					Assert.Contains("denied", boxes.Texts[0]);
				}
			}
		}

		[Fact]
		public void ClearEmptiesEveryBackupTable()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			NewCharac("xA" + tag, 66);
			using (FormBackupsCharac form = Open("xA" + tag))
			{
				Backup(form, "xA" + tag);
				CharacGridEx grid = Search(form, "TextSearchC", "characGridEx3", "xA" + tag);
				Assert.Equal(new[] { "" }, Click(form, "BarClearBackups").Texts);
				// Clearing also empties the backup grid.
				Assert.Null(grid.Grid.DataSource);
				// All seven tables must be empty, not only the rows of this character.
				Assert.All(BackupTables, t => Assert.Equal(0L, Convert.ToInt64(Session.Scalar("select count(*) from gmtool_2021." + t))));
			}
		}
	}
}
