/*
 * Tests for the item code table. The code builds a small PVF pack on disk, imports it into
 * gmtool_2021.pvf_item, and checks that searching, exporting to SQLite and text, and importing
 * back reproduce the same rows. Packs are assembled from Script records that point at entries of
 * Strings by index. ImportPack must run before the search and export tests, since they read what
 * it imported. The last test seeds item slots across several tables and checks how the server item
 * search totals the holders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpressEx.Grids;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.UI.Dock.SearchServerItems;
using GMTool.UI.Exui.SearchItemDataUI;
using GMTool.UI.Exui.SearchItemDataUI.ImportPvf;
using PvfEdit.App.PvfHelp;
using SqlSugar;
using Xunit;

namespace GMTool.Tests
{
	public class ItemCodeTests
	{
		/// <summary>
		/// The string table of the built pack. A String record's value is an index into this array:
		/// for example, S(5) is "H测试之剑" and S(2) is "weapon/h_sword.equ".
		/// </summary>
		private static readonly string[] Strings = { "[name]", "[item]", "weapon/h_sword.equ", "h_potion.stk", "h_stone.stk", "H测试之剑", "H测试药水", "H测试石头", "[avatar]" };

		private static void Wait(object owner, string method, params object[] args)
		{
			// The private method returns a Task. Only completion is awaited, so a faulted task
			// ends the wait without throwing.
			Task task = (Task)owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
			Ui.Until(() => task.IsCompleted);
		}

		private static string Status => ((ToolStripStatusLabel)Ui.Field<object>(AppCore.MainForm, "statusText")).Text;

		/// <summary>
		/// The name is compared as hex after conversion to latin1, so its stored bytes are compared
		/// rather than how they render. A null FilePath compares as empty.
		/// </summary>
		private const string Row = "CONCAT(ItemCode,':',HEX(CONVERT(ItemName USING latin1)),':',IFNULL(FilePath,''),':',ShopID,':',ItemType,':',ItemType2)";

		/// <summary>
		/// All rows joined in code order form a snapshot that the import tests compare before and
		/// after.
		/// </summary>
		private static string Rows() => (string)Session.Scalar("SELECT GROUP_CONCAT(" + Row + " ORDER BY ItemCode) FROM gmtool_2021.pvf_item");

		private static byte[] Script(params (ScriptType type, int value)[] records)
		{
			List<byte> data = new List<byte>(PvfFile.ScriptHeader);
			foreach ((ScriptType type, int value) in records)
			{
				data.Add((byte)type);
				// Each record is one type byte followed by a 4-byte little-endian int, five bytes
				// after the header.
				data.AddRange(BitConverter.GetBytes(value));
			}
			return data.ToArray();
		}

		private static (ScriptType, int) I(int v) => (ScriptType.Int, v);

		private static (ScriptType, int) S(int v) => (ScriptType.String, v);

		/// <summary>
		/// A Section record's value is also a string index, so index 0 here names "[name]".
		/// </summary>
		private static readonly (ScriptType, int) Name = (ScriptType.Section, 0);

		/// <summary>A pack unpacked into a folder: one sword in the equipment list, a potion and a stone in the stackable list, the potion in the cash shop.</summary>
		private static string BuildPack()
		{
			string dir = Path.Combine(Path.GetTempPath(), "pvf-" + Guid.NewGuid().ToString("N"));
			void Put(string path, byte[] data)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, path)));
				File.WriteAllBytes(Path.Combine(dir, path), data);
			}
			// The string table is written in code page 936, which matches the CN encoding the
			// import selects.
			Put("stringtable.txt", Encoding.GetEncoding(936).GetBytes(string.Join("\n", Strings)));
			Put("equipment/equipment.lst", Script(I(7100001), S(2)));
			Put("equipment/weapon/h_sword.equ", Script(Name, S(5)));
			// A list pairs each item code with the string index of its file, so 7100002 points at
			// h_potion.stk and 7100003 at h_stone.stk.
			Put("stackable/stackable.lst", Script(I(7100002), S(3), I(7100003), S(4)));
			Put("stackable/h_potion.stk", Script(Name, S(6)));
			Put("stackable/h_stone.stk", Script(Name, S(7)));
			// Under the "[item]" section, one shop record holds shop ID 9100, item code 7100002
			// and seven zero ints that complete the record.
			Put("etc/newcashshop.etc", Script(new[] { (ScriptType.Section, 1), I(9100), I(7100002) }.Concat(Enumerable.Repeat(I(0), 7)).ToArray()));
			return dir;
		}

		private static void ImportPack()
		{
			using (MessageBoxes boxes = new MessageBoxes())
			using (FormImportPvf form = new FormImportPvf())
			{
				form.Show();
				Ui.Find<ButtonEdit>(form, b => b.Name == "TextPvfPath").Text = BuildPack();
				Ui.Find<ComboBoxEdit>(form, b => b.Name == "ComEncoding").EditValue = EncodingType.CN;
				// The form's first SimpleButton is clicked to start the import.
				Ui.Find<SimpleButton>(form).PerformClick();
				Ui.Until(() => boxes.Texts.Count > 0);
				Assert.Equal("导入完毕 本次共导入：4个代码", boxes.Texts[0]);
			}
		}

		[Fact]
		public void PvfPackImportsAndTheSearchFindsItsItemsByName()
		{
			Session.Login();
			ImportPack();
			// The potion is the only row with ItemType 3. It must carry the shop ID 9100 taken
			// from the cash shop file.
			Assert.Equal("7100002:" + BitConverter.ToString(Encoding.GetEncoding(936).GetBytes("H测试药水")).Replace("-", "") + "::9100:3:0",
				Session.Scalar("SELECT " + Row + " FROM gmtool_2021.pvf_item WHERE ItemType = 3"));
			using (Form host = new Form())
			{
				SearchItemDatasEx search = Show(host, false);
				// An empty keyword must list the same three items as the shared name prefix.
				foreach (string keyword in new[] { "H测试", "" })
				{
					Assert.Equal("7100001 H测试之剑 equipment/weapon/h_sword.equ 装备|7100002 H测试药水 stackable/h_potion.stk 0|7100003 H测试石头 stackable/h_stone.stk 0",
						string.Join("|", Search(search, keyword).OrderBy(p => p.ItemCode).Select(p => $"{p.ItemCode} {p.ItemNameGrid} {p.FilePath} {p.ItemType2}")));
					Assert.Equal("代码查询完毕 共有：3条记录", Status);
				}
			}
		}

		private static SearchItemDatasEx Show(Form host, bool multiple)
		{
			SearchItemDatasEx search = new SearchItemDatasEx { Dock = DockStyle.Fill, AllowMultipleChoices = multiple };
			host.Controls.Add(search);
			host.Show();
			return search;
		}

		/// <summary>Types the keyword, clicks the search button and returns the rows shown.</summary>
		private static List<PvfItem> Search(SearchItemDatasEx search, string keyword)
		{
			GridEx<PvfItem> grid = (GridEx<PvfItem>)Ui.Field<object>(search, "gridEx");
			ButtonEdit box = Ui.Find<ButtonEdit>(search, b => b.Name == "BtnSearch");
			// The status is cleared first, so the wait below passes only once this search has set
			// it again.
			AppCore.MainForm.SetStatusText("");
			box.Text = keyword;
			// The search starts from the button embedded in the ButtonEdit, not from the text
			// change.
			Ui.Find<Button>(box).PerformClick();
			Ui.Until(() => Status != "" && search.Enabled && grid.GetAllDatas<PvfItem>() != null);
			return grid.GetAllDatas<PvfItem>();
		}

		[Fact]
		public void OptionsAreSavedAndTheFocusedRowCopiesAndCheckedRowsGo()
		{
			Session.Login();
			ImportPack();
			using (Form host = new Form())
			{
				SearchItemDatasEx search = Show(host, true);
				((BarCheckItem)Ui.Field<object>(search, "CheckShowItemCode")).Checked = true;
				Assert.True(search.View.Columns["ItemCode"].Visible);
				foreach (string option in new[] { "checkIsArrChecked", "CheckPostalStylEautomaticEdit" })
				{
					BarCheckItem item = (BarCheckItem)Ui.Field<object>(search, option);
					item.Checked = !item.Checked;
					// The first option is stored in a column under another name, while the second
					// uses its own name as the column.
					string column = option == "checkIsArrChecked" ? "FormSearchItemExIsSelects" : option;
					// The setting is written in the background, so the test polls the settings
					// table until it matches the new state.
					Ui.Until(() => Convert.ToBoolean(Session.Scalar($"SELECT {column} FROM gmtool_2021.gmtool_setting")) == item.Checked);
				}
				List<PvfItem> rows = Search(search, "H测试石头");
				// After the search, the single result is the focused row that the copy buttons
				// read.
				Assert.Equal(7100003, search.CheckData?.ItemCode);
				((BarButtonItem)Ui.Field<object>(search, "CopyItemCode")).PerformClick();
				Assert.Equal("7100003", Clipboard.GetText());
				((BarButtonItem)Ui.Field<object>(search, "CopyItemName")).PerformClick();
				Assert.Equal("H测试石头", Clipboard.GetText());
				// Only checked rows are removed, and the one row is checked, so the grid ends
				// empty.
				rows[0].Checked = true;
				((BarButtonItem)Ui.Field<object>(search, "RemoveCheckDatas")).PerformClick();
				Assert.Empty(((GridEx<PvfItem>)Ui.Field<object>(search, "gridEx")).GetAllDatas<PvfItem>());
			}
		}

		[Fact]
		public void CodeTableExportsToDbAndTextAndTheDbImportsBack()
		{
			Session.Login();
			ImportPack();
			string rows = Rows();
			string db = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
			string txt = Path.ChangeExtension(db, ".txt");
			using (MessageBoxes boxes = new MessageBoxes())
			using (SearchItemDatasEx search = new SearchItemDatasEx())
			{
				Wait(search, "ExportToDbFile", db);
				Wait(search, "ExportToTextFile", txt);
				Assert.Contains("7100001----H测试之剑", File.ReadAllLines(txt, Encoding.UTF8));
				Session.Exec("TRUNCATE gmtool_2021.pvf_item");
				// Exporting the truncated table raises the third, empty-text box. The import then
				// restores the table from the first file.
				Wait(search, "ExportToDbFile", db + "2");
				Wait(search, "ImportFromDbFile", db);
				Ui.Until(() => boxes.Texts.Count == 4);
				Assert.Equal(new[] { "导出完毕路径：" + db, "导出完毕路径：" + txt, "", "导入完毕 本次共导入：4个代码" }, boxes.Texts);
				Assert.Equal(rows, Rows());
				// The import also refreshes the in-memory item names, which happens
				// asynchronously.
				Ui.Until(() => AppCore.CurrentGameData.ItemDatas.TryGetValue(7100003, out string name) && name == "H测试石头");
			}
		}

		[Fact]
		public void ADbFileTheServerRefusesLeavesTheCodeTableAsItWas()
		{
			Session.Login();
			ImportPack();
			string rows = Rows();
			string db = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
			using (MessageBoxes boxes = new MessageBoxes())
			using (SearchItemDatasEx search = new SearchItemDatasEx())
			{
				Wait(search, "ExportToDbFile", db);
				// One FilePath is made 201 characters long in the SQLite file, so importing this
				// file must fail.
				new SqlSugarClient(new ConnectionConfig { ConnectionString = "DataSource=" + db, DbType = DbType.Sqlite, IsAutoCloseConnection = true }).Ado.ExecuteCommand("UPDATE pvf_item SET FilePath = @p WHERE ItemCode = 7100003", new { p = new string('h', 201) });
				Wait(search, "ImportFromDbFile", db);
				// The two boxes are the export result and the failed import. The table keeps its
				// previous rows.
				Ui.Until(() => boxes.Texts.Count == 2);
				Assert.Equal(rows, Rows());
			}
		}

		[Fact]
		public void ShopAvatarRecordsWithStringValuesKeepTheirCodes()
		{
			string dir = BuildPack();
			// Under the "[avatar]" section each record has a shop ID, an item code and ten further
			// values. In the first record one of those values is the string S(5), so the record
			// length stays the same and the codes must still line up.
			File.WriteAllBytes(Path.Combine(dir, "etc/newcashshop.etc"), Script(new[] { (ScriptType.Section, 8), I(9200), I(7100001), S(5) }.Concat(Enumerable.Repeat(I(0), 9)).Concat(new[] { I(9201), I(7100003) }).Concat(Enumerable.Repeat(I(0), 10)).ToArray()));
			AppCore.CurrentPvfPack = new PvfPack(dir, EncodingType.CN);
			Assert.Equal("9200:7100001 9201:7100003", string.Join(" ", new ShopHelper().OpenShopFile().Select(p => p.ShopID + ":" + p.ItemCode)));
		}

		[Fact]
		public void ServerSearchStopsAtTheSignInAndItsSearchCountsTheHolders()
		{
			Session.Login();
			// One random number is used as the item code, the UID and the CID, which keeps the
			// seeded rows apart from existing data.
			int code = new Random().Next(80000000, 90000000), uid = code, cid = code;
			Session.Exec("INSERT INTO d_taiwan.accounts (UID, accountname) VALUES (@p0, @p1)", uid, "h" + uid);
			Session.Exec("INSERT INTO taiwan_cain.charac_info (charac_no, m_id, charac_name) VALUES (@p0, @p1, @p2)", cid, uid, Encoding.GetEncoding(936).GetBytes("H持有者"));
			// The inventory slots at 184 and 184 + 61 × 30 hold 3 and 5, so the character's
			// inventory total is 8.
			Session.Exec("INSERT INTO taiwan_cain_2nd.inventory (charac_no, inventory) VALUES (@p0, COMPRESS(@p1))", cid, Slots(code, 184 + 61 * 40, (184, 3), (184 + 61 * 30, 5)));
			// One character cargo slot holds 2, the account cargo slot holds 4 and the postal row
			// holds 6. The four holdings add up to the 20 checked below.
			Session.Exec("INSERT INTO taiwan_cain_2nd.charac_inven_expand (charac_no, cargo) VALUES (@p0, COMPRESS(@p1))", cid, Slots(code, 1 + 61 * 8, (1 + 61 * 7, 2)));
			Session.Exec("INSERT INTO taiwan_cain.account_cargo (m_id, cargo) VALUES (@p0, COMPRESS(@p1))", uid, Slots(code, 1 + 61 * 8, (1, 4)));
			Session.Exec("INSERT INTO taiwan_cain_2nd.postal (receive_charac_no, item_id, add_info) VALUES (@p0, @p1, 6)", cid, code);
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
			using (SearchServerItemsEx search = new SearchServerItemsEx())
			{
				AppCore.MainForm.Controls.Add(search);
				((BarButtonItem)Ui.Field<object>(search, "ButtonSearch")).PerformClick();
				// The first search click, made before any keyword is set, leads to a single box.
				// The test waits until the login form has closed too, and the count caption must
				// stay at its placeholder.
				Ui.Until(() => boxes.Texts.Count == 1 && !Application.OpenForms.OfType<FormLoginKpan>().Any());
				Assert.Equal("数量：-- --", ((BarStaticItem)Ui.Field<object>(search, "barStaticItem1")).Caption);
				((BarEditItem)Ui.Field<object>(search, "TextKeyword")).EditValue = code.ToString();
				foreach (string box in new[] { "IsCharac", "IsAccount", "IsPostal" })
				{
					((BarCheckItem)Ui.Field<object>(search, box)).Checked = true;
				}
				Wait(search, "SearchServerItemsAsync");
				// Character results carry m_id 0 and the account result carries charac_no 0. The
				// character name is decoded from its 936 bytes.
				Assert.Equal(new[] { $"{cid} 0 H持有者 8", $"{cid} 0 H持有者 6", $"0 {uid} h{uid} 4", $"{cid} 0 H持有者 2" },
					((List<SearchResultData>)Ui.Field<object>(search, "results")).Select(r => $"{r.charac_no} {r.m_id} {r.CharacName ?? r.AccountName} {r.Number}"));
				Assert.Equal(20L, (long)Ui.Field<object>(search, "itemsNumberSum"));
				((GridEx<SearchResultData>)Ui.Field<object>(search, "gridEx")).SetDatas((List<SearchResultData>)Ui.Field<object>(search, "results"));
				((BarButtonItem)Ui.Field<object>(search, "BarCopyCharacName")).PerformClick();
				Assert.Equal("H持有者", Clipboard.GetText());
			}
		}

		/// <summary>An unpacked item blob of the given length with item slots (code at +1, number at +6) at the given offsets.</summary>
		private static byte[] Slots(int code, int length, params (int offset, int number)[] slots)
		{
			// The slot layout matches the inventory blob: a type byte of 1, the code as a 4-byte
			// int at +1, and the count as a 4-byte int at +6.
			byte[] data = new byte[length];
			foreach ((int offset, int number) in slots)
			{
				data[offset] = 1;
				BitConverter.GetBytes(code).CopyTo(data, offset + 1);
				BitConverter.GetBytes(number).CopyTo(data, offset + 6);
			}
			return data;
		}
	}
}
