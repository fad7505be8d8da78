/*
 * UI tests for the character actions of the user tool screen, each run against a live game
 * database. Every test builds a fresh character with Listed, which searches it by CID so that it
 * is the only row in the character grid and is focused. Each test then clicks a bar item and
 * checks the rows the action changed, the status text and any message boxes. MessageBoxes records
 * the texts of boxes shown while it is in scope and answers them with the given result. OnForm
 * runs its callback on the dialog once that dialog's property grid has an object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GMTool.UI.Dock.UserTool;
using GMTool.UI.Dock.UserTool.CharacAttributes;
using GMTool.UI.Dock.UserTool.CharacGrids;
using GMTool.UI.Dock.UserTool.Panels;
using Xunit;

namespace GMTool.Tests
{
	public class CharacToolTests
	{
		/// <summary>A new character, listed (by CID) and focused in the character grid.</summary>
		private static (UserToolsEx u, int uid, int cid, string name) Listed()
		{
			// The account grid is emptied before the search so that no row from an earlier test
			// remains listed.
			UserToolsEx u = UserTool.Screen();
			u.gridUserEx1.SetData(null);
			var a = UserTool.Make();
			// Searching by the new CID leaves exactly one row, so the check-all and clear actions
			// below touch only this character.
			UserTool.Search(u, "BtnSearchCID", a.cid.ToString());
			return (u, a.uid, a.cid, a.name);
		}

		[Fact]
		public void CharacterPropertiesShowTheCharacterAndSaveLevelAndGold()
		{
			var (u, uid, cid, name) = Listed();
			// The fatigue the dialog shows is derived from these values: max_fatigue 156 minus
			// fatigue 40 gives the 116 expected below.
			Session.Exec("UPDATE taiwan_cain_2nd.inventory SET money = 100 WHERE charac_no = @p0; UPDATE taiwan_cain.charac_info SET max_fatigue = 156 WHERE charac_no = @p0; UPDATE taiwan_cain.charac_stat SET fatigue = 40 WHERE charac_no = @p0", cid);
			string shown = null;
			// The click sits inside the using, so the callback is registered before the dialog
			// opens. The callback reads the shown values, edits two properties and saves, all
			// while the dialog is up.
			using (UserTool.OnForm<FormCharacAttributes>(f => UserTool.Properties(f).SelectedObject != null, f =>
			{
				CharacExplainSS c = (CharacExplainSS)UserTool.Properties(f).SelectedObject;
				shown = string.Join(",", c.角色名, c.CID, c.Lev, c.金币余额, c.剩余疲劳值);
				// Level is a string property in the dialog, while gold is numeric.
				c.Lev = "55";
				c.金币余额 = 4321;
				Ui.Field<SimpleButton>(f, "BarSave").PerformClick();
			}))
			{
				UserTool.Item(u, "BarCharacAttributes").PerformClick();
			}
			// The level of 30 is the one the freshly made character is expected to start with.
			// Gold 100 and fatigue 116 come from the update above.
			Assert.Equal($"{name},{cid},30,100,116", shown);
			// Only level and gold change after the save. The name, compared as hex so that its
			// stored bytes must match, and the raw fatigue of 40 are expected to stay as they
			// were.
			Assert.Equal($"55,4321,{UserTool.Hex(name)},40", Session.Scalar("SELECT CONCAT(i.lev, ',', v.money, ',', HEX(i.charac_name), ',', s.fatigue) FROM taiwan_cain.charac_info i JOIN taiwan_cain_2nd.inventory v USING (charac_no) JOIN taiwan_cain.charac_stat s USING (charac_no) WHERE charac_no = @p0", cid));
		}

		[Fact]
		public void CharacterPropertiesShowACharacterWithoutPvpInventorySkillAndQuestShopRows()
		{
			var (u, uid, cid, name) = Listed();
			// Removing these rows checks that missing PvP, quest shop, inventory and skill rows
			// are shown as zeros rather than stopping the dialog.
			Session.Exec("DELETE FROM taiwan_cain.pvp_result WHERE charac_no = @p0; DELETE FROM taiwan_cain.charac_quest_shop WHERE charac_no = @p0; DELETE FROM taiwan_cain_2nd.inventory WHERE charac_no = @p0; DELETE FROM taiwan_cain_2nd.skill WHERE charac_no = @p0", cid);
			string shown = null;
			// Any message box raised while the dialog loads without those rows is captured and
			// answered, so it cannot block the test.
			using (new MessageBoxes())
			using (UserTool.OnForm<FormCharacAttributes>(f => UserTool.Properties(f).SelectedObject != null, f =>
			{
				CharacExplainSS c = (CharacExplainSS)UserTool.Properties(f).SelectedObject;
				shown = string.Join(",", c.CID, c.胜利场次, c.金币余额, c.SP余额, c.QP余额);
				// The dialog is closed without saving, so only the read path is exercised.
				f.Close();
			}))
			{
				UserTool.Item(u, "BarCharacAttributes").PerformClick();
			}
			Assert.Equal($"{cid},0,0,0,0", shown);
		}

		[Fact]
		public void ClassChangeWritesJobAndGrowType()
		{
			var (u, uid, cid, name) = Listed();
			string job = "SELECT CONCAT(job, ',', grow_type) FROM taiwan_cain.charac_info WHERE charac_no = @p0";
			// Each class item writes a job and grow_type pair to charac_info. For example, this
			// item must leave "4,2".
			UserTool.Run(() => UserTool.Item(u, "蓝拳天使").PerformClick());
			Assert.Equal("4,2", Session.Scalar(job, cid));
			Assert.StartsWith("已将：" + name, UserTool.Status);
			UserTool.Run(() => UserTool.Item(u, "狂战").PerformClick());
			Assert.Equal("0,3", Session.Scalar(job, cid));
			// The focused grid row must also be updated in memory, not only in the database.
			Assert.Equal(3, u.characGridEx1.CheckData.grow_type);
			UserTool.Run(() => UserTool.Item(u, "缔造者").PerformClick());
			Assert.Equal("10,0", Session.Scalar(job, cid));
		}

		[Fact]
		public void PvpGradeIsWritten()
		{
			var (u, uid, cid, name) = Listed();
			// The grade items are not fields of their own, so the one captioned "_1段" is found
			// among the links of the BarConvertPVPGrade container.
			BarItem grade = Ui.Field<BarLinkContainerItem>(u, "BarConvertPVPGrade").LinksPersistInfo.Select(l => l.Item).First(i => i.Caption == "_1段");
			UserTool.Run(() => grade.PerformClick());
			// The "_1段" item is expected to store pvp_grade 10.
			Assert.Equal(10, Session.Scalar("SELECT pvp_grade FROM taiwan_cain.pvp_result WHERE charac_no = @p0", cid));
			Assert.Equal(name + " PVP等级已修改为：_1段", UserTool.Status);
			// with no character selected: the message, and the busy state is not left on
			u.characGridEx1.SetData(null);
			using (MessageBoxes boxes = new MessageBoxes())
			{
				UserTool.Run(() => grade.PerformClick());
				// A single empty-text box is the only reaction expected when the grid has no
				// focused character.
				Assert.Equal(new[] { "" }, boxes.Texts);
			}
		}

		[Fact]
		public void TradeRestrictionFixResetsTheDailyTradeGold()
		{
			var (u, uid, cid, name) = Listed();
			// A nonzero daily trade gold row is seeded for the account, so the reset has a value
			// to clear.
			Session.Exec("INSERT INTO taiwan_login.member_login (m_id, trade_gold_daily) VALUES (@p0, 5000000)", uid);
			UserTool.Item(u, "BarClearTradingRestrictions").PerformClick();
			// The click completes asynchronously, so the test polls until the stored value reads
			// 0.
			Ui.Until(() => UserTool.Count("SELECT trade_gold_daily FROM taiwan_login.member_login WHERE m_id = @p0", uid) == 0);
		}

		[Fact]
		public void AddToBatchMailListsTheCheckedCharacters()
		{
			var (u, uid, cid, name) = Listed();
			UserTool.Item(u, "BarCheckAllChar").PerformClick();
			UserTool.Run(() => UserTool.Item(u, "BarAddPostalArrSendChardatas").PerformClick());
			// The action switches the tab control to its second page, index 1, where the batch
			// mail panel is.
			Assert.Equal(1, Ui.Field<DevExpress.XtraTab.XtraTabControl>(u, "xtraTabControl1").SelectedTabPageIndex);
			CharacGridEx list = Ui.Field<CharacGridEx>(Ui.Field<PanSendPostalArr>(u, "panSendPostalArr"), "GridCharac");
			// The panel fills its grid asynchronously, so the test waits until the new character's
			// row appears.
			Ui.Until(() => list.AllDatas.Any(c => c.charac_no == cid));
		}

		[Fact]
		public void ClearMailRemovesOnlyTheCheckedCharactersMail()
		{
			var (u, uid, cid, name) = Listed();
			// This second character is made but never searched, so it stays out of the grid and
			// out of the check-all.
			int other = UserTool.Make().cid;
			foreach (int no in new[] { cid, other })
			{
				// Each character gets one letter with the next free letter_id and one postal row
				// that points at that letter. The mail count below therefore starts at 2 per
				// character.
				Session.Exec("INSERT INTO taiwan_cain_2nd.letter (letter_id, charac_no) SELECT IFNULL(MAX(letter_id), 0) + 1, @p0 FROM taiwan_cain_2nd.letter; INSERT INTO taiwan_cain_2nd.postal (receive_charac_no, letter_id, item_id) SELECT @p0, MAX(letter_id), 3037 FROM taiwan_cain_2nd.letter", no);
			}
			string mail = "SELECT (SELECT COUNT(*) FROM taiwan_cain_2nd.postal WHERE receive_charac_no = @p0) + (SELECT COUNT(*) FROM taiwan_cain_2nd.letter WHERE charac_no = @p0)";
			UserTool.Item(u, "BarCheckAllChar").PerformClick();
			UserTool.Run(() => UserTool.Item(u, "BarClearPostal").PerformClick());
			// The count adds postal and letter rows. Both rows of the checked character must go,
			// while the other character keeps its 2.
			Assert.Equal(0, UserTool.Count(mail, cid));
			Assert.Equal(2, UserTool.Count(mail, other));
			// The status counts one mail for the one postal row, even though a letter row was
			// removed as well.
			Assert.Equal(name + " 本次共清空：1封邮件", UserTool.Status);
		}

		[Fact]
		public void SuperFunctionsChangeTheirTablesAfterConfirmation()
		{
			var (u, uid, cid, name) = Listed();
			// Seed rows are created that each function should empty or change. @p0 is the CID and
			// @p1 the UID, matching the order of the arguments passed to Count below.
			Session.Exec("INSERT INTO taiwan_cain.account_cargo (m_id, cargo) VALUES (@p1, x'01'); INSERT INTO taiwan_cain.charac_titlebook (charac_no) VALUES (@p0); INSERT INTO taiwan_cain.member_dungeon (m_id, dungeon) VALUES (@p1, '1|0'); INSERT INTO taiwan_cain_2nd.charac_item_lock_info VALUES (@p0, x'01'); INSERT INTO taiwan_cain_2nd.creature_items (charac_no, it_id) VALUES (@p0, 1); INSERT INTO taiwan_cain_2nd.user_items (charac_no, it_id) VALUES (@p0, 1); INSERT INTO taiwan_cain_2nd.charac_inven_expand (charac_no, cargo) VALUES (@p0, x'01'); UPDATE taiwan_cain_2nd.inventory SET inventory = x'01', equipslot = x'01', creature = x'01' WHERE charac_no = @p0; INSERT INTO taiwan_cain.new_charac_quest (charac_no, clear_quest, play_1) VALUES (@p0, COMPRESS(REPEAT('a', 16)), 5)", cid, uid);
			// With the confirmation answered No, the function must stop after asking. Only the
			// question text is checked here.
			using (MessageBoxes no = new MessageBoxes(DialogResult.No))
			{
				UserTool.Run(() => UserTool.Item(u, "开启左右槽").PerformClick());
				Assert.StartsWith("您确定执行以下操作吗？", no.Texts.Single());
			}
			// Each query yields 1 once the function's effect is present. "开发测试" has no table to
			// check, so its query is always 1 and only its status text is checked.
			Dictionary<string, string> checks = new Dictionary<string, string>
			{
				["开发测试"] = "SELECT 1",
				["无限负重"] = "SELECT inven_weight = 99999999 FROM taiwan_cain.charac_info WHERE charac_no = @p0",
				["清空账号仓库"] = "SELECT cargo = '' FROM taiwan_cain.account_cargo WHERE m_id = @p1",
				["称号簿满级"] = "SELECT LENGTH(specific_section) > 0 AND LENGTH(event) > 0 FROM taiwan_cain.charac_titlebook WHERE charac_no = @p0",
				["解除地图难度限制"] = "SELECT dungeon LIKE '1|3,2|3,%' FROM taiwan_cain.member_dungeon WHERE m_id = @p1",
				["清空已穿戴装备"] = "SELECT equipslot = '' FROM taiwan_cain_2nd.inventory WHERE charac_no = @p0",
				["副职业满级"] = "SELECT expert_job_exp = 2054 FROM taiwan_cain.charac_stat WHERE charac_no = @p0",
				["装备一键解锁"] = "SELECT item_lock_info = '' FROM taiwan_cain_2nd.charac_item_lock_info WHERE charac_no = @p0",
				["清空宠物"] = "SELECT COUNT(*) = 0 FROM taiwan_cain_2nd.creature_items WHERE charac_no = @p0",
				["开启左右槽"] = "SELECT add_slot_flag = 3 FROM taiwan_cain.charac_stat WHERE charac_no = @p0",
				["清空时装"] = "SELECT COUNT(*) = 0 FROM taiwan_cain_2nd.user_items WHERE charac_no = @p0",
				["清空宠物装备"] = "SELECT creature = '' FROM taiwan_cain_2nd.inventory WHERE charac_no = @p0",
				["解除装备等级限制"] = "SELECT max_equip_level = 85 FROM taiwan_cain.charac_manage_info WHERE charac_no = @p0",
				["清空主线任务"] = "SELECT play_1 = 0 AND urgentQuestIndex = -1 AND LENGTH(UNCOMPRESS(clear_quest)) > 0 FROM taiwan_cain.new_charac_quest WHERE charac_no = @p0",
				["清空背包"] = "SELECT inventory = '' FROM taiwan_cain_2nd.inventory WHERE charac_no = @p0",
				["清空仓库"] = "SELECT cargo = '' FROM taiwan_cain_2nd.charac_inven_expand WHERE charac_no = @p0",
			};
			using (MessageBoxes yes = new MessageBoxes(DialogResult.Yes))
			{
				// 副职业满级 needs a sub-job: without one it only shows the message.
				UserTool.Run(() => UserTool.Item(u, "副职业满级").PerformClick());
				// An empty-text box is the message for the missing sub-job, and the level stays
				// unchanged.
				Assert.Equal("", yes.Texts.Last());
				Assert.Equal(0, UserTool.Count(checks["副职业满级"], cid, uid));
				// Giving the character a sub-job lets 副职业满级 succeed when the loop runs it again.
				Session.Exec("UPDATE taiwan_cain.charac_info SET expert_job = 1 WHERE charac_no = @p0", cid);
				foreach (var check in checks)
				{
					UserTool.Run(() => UserTool.Item(u, check.Key).PerformClick());
					// The key is passed as the assertion message, so a failure names the function
					// that did not change its table.
					Assert.True(UserTool.Count(check.Value, cid, uid) == 1, check.Key);
					Assert.Equal($"为角色：【{name}】 {check.Key} 执行完毕 若操作无效请先切换角色到另一个角色再操作或先退出游戏", UserTool.Status);
				}
				// Empty texts come from the sub-job message. Every other box must have been the
				// confirmation.
				Assert.All(yes.Texts.Where(t => t != ""), t => Assert.StartsWith("您确定执行以下操作吗？", t));
			}
		}

		[Fact]
		public void CharacterActionsWithNoCharacterSelectedShowTheMessage()
		{
			UserToolsEx u = UserTool.Screen();
			u.characGridEx1.SetData(null);
			// These items cover dialogs, class changes, super functions, mail, trade and guild
			// actions. Each must refuse with a message when no character is selected.
			string[] items = { "BarCharacAttributes", "蓝拳天使", "缔造者", "无限负重", "BarClearTradingRestrictions", "BarAddPostalArrSendChardatas", "BarClearPostal", "BarAddToGuildMember" };
			using (MessageBoxes boxes = new MessageBoxes())
			{
				foreach (string item in items)
				{
					UserTool.Run(() => UserTool.Item(u, item).PerformClick());
				}
				// Some clicks report asynchronously, so the test waits until one box per item has
				// arrived before checking the texts.
				Ui.Until(() => boxes.Texts.Count == items.Length);
				Assert.All(boxes.Texts, t => Assert.Equal("", t));
			}
		}
	}
}
