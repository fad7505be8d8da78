/*
 * UI tests for the inventory editor, which reads a character's compressed inventory blob, splits
 * it into 61-byte item slots shown in one grid per section, and writes edits back. MakeCharacter
 * stores a hand-built blob and Open selects that character in the account screen. Search loads the
 * blob and waits for the editor to re-enable. The save test builds the expected blob by clearing
 * the same bytes the editor is told to clear, then compares it byte for byte with the stored
 * column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Data;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Enums;
using GMTool.UI.LeftPans.Exui;
using Xunit;

namespace GMTool.Tests
{
	public class InventoryTests
	{
		/// <summary>A character (m_id = charac_no) whose inventory is bag (COMPRESS()ed by MariaDB), with 48-slot pages.</summary>
		private static int MakeCharacter(byte[] bag)
		{
			// Both statements run in one call, so LAST_INSERT_ID returns the ID of this insert.
			// The name suffix keeps repeated runs from clashing.
			int cid = Convert.ToInt32(Session.Scalar("INSERT INTO taiwan_cain.charac_info (charac_name) VALUES (@p0); SELECT LAST_INSERT_ID()", "inv" + DateTime.Now.Ticks % 1000000000));
			// The equipped slots and pet blobs are all zero bytes of the lengths passed here, and
			// the stored money is 1234.
			Session.Exec("INSERT INTO taiwan_cain_2nd.inventory (charac_no, money, inventory, equipslot, creature, inventory_capacity) VALUES (@p0, 1234, COMPRESS(@p1), COMPRESS(@p2), COMPRESS(@p3), 16)", cid, bag, new byte[732], new byte[6223]);
			return cid;
		}

		/// <summary>A new 背包 tab (as 账号管理 makes it) with the character selected in 账号管理's character grid.</summary>
		private static InventoryEx Open(int cid)
		{
			Session.Login();
			NewTools main = Ui.MainWindow();
			Ui.Find<ButtonItem>(main, b => b.Text.Trim() == "账号管理").PerformClick();
			// The grid is filled by hand with one row whose UID equals the CID. Focusing row 0
			// makes that row the selection the new inventory tab reads.
			main.DockUser.characGridEx1.SetData(new List<CharacAllData> { new CharacAllData { charac_no = cid, UID = cid, charac_name = "inv" } });
			main.DockUser.characGridEx1.View.FocusedRowHandle = 0;
			InventoryEx inv = new InventoryEx { Dock = DockStyle.Fill };
			main.Controls.Add(inv);
			return inv;
		}

		private static void Search(InventoryEx inv)
		{
			Ui.Field<BarButtonItem>(inv, "BtnSearch").PerformClick();
			// The editor disables itself while loading, so its return to enabled marks the end of
			// the load.
			Ui.Until(() => inv.Enabled);
		}

		private static List<ItemData> Rows(InventoryEx inv, string grid)
		{
			return Ui.Field<GridInventoryEx>(inv, grid).Grid.GetAllDatas<ItemData>();
		}

		[Fact]
		public void ShowsTheItemsInTheirSlotsAndSavesTheClearedSlotAndGold()
		{
			byte[] bag = new byte[15189];
			// Each slot starts with a type byte, the item code at +1 and the count at +6. Offset
			// 184 is the first shortcut slot, and this one is expected to show as a consumable
			// with code 3001 and count 5.
			bag[184] = 2; BitConverter.GetBytes(3001).CopyTo(bag, 185); BitConverter.GetBytes(5).CopyTo(bag, 190);
			// 550 is 184 + 6 × 61, just past the six shortcut slots, so this offset is the third
			// equipment slot (index 2).
			int equip = 550 + 2 * 61;
			// For equipment the byte at +5 is the upgrade level, read back here as 7.
			bag[equip] = 1; BitConverter.GetBytes(27001).CopyTo(bag, equip + 1); bag[equip + 5] = 7;
			// The material section's first slot holds code 3037 with count 99.
			bag[6406] = 3; BitConverter.GetBytes(3037).CopyTo(bag, 6407); BitConverter.GetBytes(99).CopyTo(bag, 6412);
			bag[12262] = bag[15129] = 3; // 副职业: first slot and the last, cut to 60 bytes by the blob's end
			Session.Login();
			// The item name table gets an entry for 27001, so the grid can show the name asserted
			// below.
			AppCore.CurrentGameData.ItemDatas[27001] = "测试短剑";
			int cid = MakeCharacter(bag);
			Session.Exec("INSERT INTO taiwan_cain_2nd.user_items (ui_id, charac_no, it_id) VALUES (@p0 * 10 + 7, @p0, 27001)", cid);
			using (InventoryEx inv = Open(cid))
			{
				using (MessageBoxes boxes = new MessageBoxes())
				{
					Search(inv);
				}
				List<ItemData> shortcut = Rows(inv, "tabGridShortcutBarData"), equipment = Rows(inv, "tabGridEquipmentData");
				Assert.Equal(6, shortcut.Count);
				Assert.Equal(new object[] { ItemTypeDecrypt.消耗品, 3001, 5 }, new object[] { shortcut[0].ItemTypeGrid, shortcut[0].ItemCode, shortcut[0].ItemNum });
				Assert.Equal(48, equipment.Count);
				Assert.Equal(new object[] { ItemTypeDecrypt.装备, 27001, (byte)7 }, new object[] { equipment[2].ItemTypeGrid, equipment[2].ItemCode, equipment[2].Upgrade });
				Assert.Equal("测试短剑", equipment[2].ItemName);
				Assert.Equal(ItemTypeDecrypt.空白, equipment[1].ItemTypeGrid);
				Assert.Equal(3037, Rows(inv, "tabGridMaterialScienceData")[0].ItemCode);

				// Edit mode must be turned on before the clear-row and clear-page buttons take
				// effect.
				Ui.Field<BarCheckItem>(inv, "CheckedGoInEditPattern").PerformClick();
				GridInventoryEx equipGrid = Ui.Field<GridInventoryEx>(inv, "tabGridEquipmentData");
				equipGrid.Grid.View.FocusedRowHandle = 2;
				Ui.Field<BarButtonItem>(equipGrid, "BarClearRow").PerformClick();
				Ui.Field<BarButtonItem>(Ui.Field<GridInventoryEx>(inv, "tabGridSubOccupationData"), "BarClearPage").PerformClick();
				Ui.Field<BarEditItem>(inv, "TextMoney").EditValue = 56789;
				Ui.Field<AvatarItemsEx>(inv, "tabGridAvatarItemsData").Grid.GetAllDatas<User_Items>().Single().stat = 3;
				// Yes answers the save confirmation. The save then reports success in a second
				// box, which the test waits for.
				using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
				{
					Ui.Field<BarButtonItem>(inv, "BtnSave").PerformClick();
					Ui.Until(() => boxes.Texts.Contains("保存成功"));
					Assert.Equal("你确定要保存并上传这个背包吗?", boxes.Texts[0]);
				}
				// The expected blob is the original with the cleared equipment slot zeroed and
				// everything from the sub-job section to the end zeroed.
				Array.Clear(bag, equip, 61);
				Array.Clear(bag, 12262, bag.Length - 12262);
				Assert.Equal(bag, (byte[])Session.Scalar("SELECT UNCOMPRESS(inventory) FROM taiwan_cain_2nd.inventory WHERE charac_no = @p0", cid));
				Assert.Equal(56789, Convert.ToInt32(Session.Scalar("SELECT money FROM taiwan_cain_2nd.inventory WHERE charac_no = @p0", cid)));
				Assert.Equal(3, Convert.ToInt32(Session.Scalar("SELECT stat FROM taiwan_cain_2nd.user_items WHERE charac_no = @p0", cid)));
			}
		}

		[Fact]
		public void DeletesTheCheckedPets()
		{
			int cid = MakeCharacter(new byte[15189]);
			// ui_ids cid×10 and cid×10+1 keep the two pet rows unique per character, with it_id 1
			// and 2.
			Session.Exec("INSERT INTO taiwan_cain_2nd.creature_items (ui_id, charac_no, it_id) VALUES (@p1, @p0, 1), (@p1 + 1, @p0, 2)", cid, cid * 10);
			using (InventoryEx inv = Open(cid))
			{
				using (new MessageBoxes())
				{
					Search(inv);
				}
				CreItemsEx pets = Ui.Field<CreItemsEx>(inv, "tabGridCreItemsData");
				List<Creature_Items> rows = pets.Grid.GetAllDatas<Creature_Items>();
				Assert.Equal(2, rows.Count);
				rows.Single(r => r.it_id == 1).Checked = true;
				Ui.Field<BarButtonItem>(pets, "BarDeleteCheckAvatarDatas").PerformClick();
				Ui.Until(() => pets.Grid.GetAllDatas<Creature_Items>().Count == 1);
				// Only the unchecked pet with it_id 2 may remain, so the sum of it_ids must be 2.
				Assert.Equal(2L, Convert.ToInt64(Session.Scalar("SELECT SUM(it_id) FROM taiwan_cain_2nd.creature_items WHERE charac_no = @p0", cid)));
			}
		}

		[Fact]
		public void SaveBeforeLoadingAndBrokenBlobsOnlyTellTheUser()
		{
			// A 100-byte blob is far shorter than the sections the editor reads.
			using (InventoryEx inv = Open(MakeCharacter(new byte[100])))
			{
				using (MessageBoxes boxes = new MessageBoxes(DialogResult.No))
				{
					Ui.Field<BarButtonItem>(inv, "BtnSave").PerformClick();
					Ui.Until(() => boxes.Texts.Count == 1);
					// Saving before any search is refused with this message, and nothing is
					// written.
					Assert.Equal("请选择角色并点击查询", boxes.Texts[0]);
					Search(inv);
					// The short blob produces one empty-text box, and no shortcut rows are shown.
					Assert.Equal(new[] { "请选择角色并点击查询", "" }, boxes.Texts);
					Assert.Empty(Rows(inv, "tabGridShortcutBarData"));
				}
			}
		}

		[Fact]
		public void AFailedLoadIsShownAndFreesTheScreen()
		{
			using (InventoryEx inv = Open(MakeCharacter(new byte[15189])))
			{
				using (Session.FailingLogin())
				using (MessageBoxes boxes = new MessageBoxes())
				{
					// Search waits for the editor to be enabled again, so the test also proves a
					// failed load frees the screen.
					Search(inv);
					Ui.Until(() => boxes.Texts.Count == 1);
					// The text of the database error is what the user sees.
					Assert.Contains("denied", boxes.Texts[0]);
				}
			}
		}

		[Fact]
		public void BlobsRoundTripWithMariaDb()
		{
			// The pattern fills the full 15189 bytes with varied values.
			byte[] data = Enumerable.Range(0, 15189).Select(i => (byte)(i * 7 % 251)).ToArray();
			// MariaDB's COMPRESS format puts the uncompressed length first as four little-endian
			// bytes. 0x3b55 is 15189, followed by the zlib stream from Deflate.
			byte[] ours = new byte[] { 0x55, 0x3b, 0, 0 }.Concat(BytesHelper.Deflate(data)).ToArray();
			Assert.Equal(data, (byte[])Session.Scalar("SELECT UNCOMPRESS(@p0)", ours));
			byte[] theirs = (byte[])Session.Scalar("SELECT COMPRESS(@p0)", data);
			// The 4-byte length prefix is sliced off before Inflate, which reads only the zlib
			// stream.
			Assert.Equal(data, BytesHelper.Inflate(BytesHelper.Slice(theirs, 4, theirs.Length)));
		}
	}
}
