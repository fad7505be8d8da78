/*
 * Applies one of a fixed set of direct database edits to the character selected in the character
 * grid, chosen by the caption of the clicked bar item. After a yes/no confirmation it opens a
 * taiwan_cain client and runs a parameterized UPDATE, DELETE or INSERT. Per-character edits are
 * keyed by charac_no, and account-wide ones by the account UID passed as m_id. The 开发测试 caption
 * instead prints the character's decompressed quest data to the status area. Every path clears the
 * busy flag before it ends, and a run that finishes shows a status line naming the character and
 * the caption.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Data;
using SqlSugar;

namespace GMTool.UI.Dock.UserTool
{
	public partial class UserToolsEx : XtraUserControl
	{
		/// <summary>
		/// The caption text is the only dispatch key. A bar item whose caption matches no case runs
		/// nothing and still reaches the completion message.
		/// </summary>
		private async void BarSuperFunction_ItemClick(object sender, ItemClickEventArgs e)
		{
			AppCore.SetBusy(true);
			try
			{
				// Busy is set before the selection check, so each early return below must clear it
				// itself.
				CharacAllData charData = this.characGridEx1.CheckData;
				if (charData == null)
				{
					AppCore.ShowMsg("", true, null);
					AppCore.SetBusy(false);
					return;
				}
				// Any answer other than Yes, including closing the dialog, returns before a
				// database client is created.
				if (AppCore.ShowInfo("您确定执行以下操作吗？\r\n\r\n为角色：【" + charData.charac_name + "】 " + e.Link.Caption, null) != DialogResult.Yes)
				{
					AppCore.SetBusy(false);
					return;
				}
				// The client targets taiwan_cain, but every statement qualifies its table with a
				// schema, so taiwan_cain_2nd tables are reached through this same client.
				SqlSugarClient SqlSugarClient = AppCore.NowSql.Db(Database.taiwan_cain, null, true);
				string text = string.Empty;
				int num = 0;
				switch (e.Link.Caption)
				{
					case "无限负重":
						text = "UPDATE taiwan_cain.charac_info set inven_weight=99999999 where charac_no=@charac_no";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						break;
					case "清空账号仓库":
						// Keyed by m_id with the account UID, so this clears the cargo shared by
						// every character on the account. 清空仓库 below is keyed by charac_no
						// instead.
						text = "update taiwan_cain.account_cargo set cargo='' where m_id= @m_id";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@m_id", charData.UID));
						break;
					case "称号簿满级":
						// The three title book sections are set from fixed binary literals written
						// into the statement text; only charac_no is bound as a parameter.
						text = "update taiwan_cain.charac_titlebook set specific_section=0xA82F0000789CEDD3370A02611445E179D889B1356741B1300710145130A0829B70FF2B1057207AC0E1F1DFAF98EE1433EF4E14C5C60ACFF7F3C7B848E21289CB244E90B802E2F85895BC738DC475123748DC74792AA72C494ED522719BC41D8DC4094B913BA7499C217196C43912E7B5EDAF58977CED1E89FB719DCA061AC9FFD8908C6444E23189271A89133625779E91784EE2058997245E69DB4ED85AA70A816DC8FFBC25F14E0B0B81EDC9480E243E6A6121B01319C999C4172D2C04762523B96924F281DDC9C21E5A98888888888888888878F202ADDA1D05,general_section=0xAE100000789CEDD24B0E82401084E12EC35DF58C82BA16E516826F451045E3EB0EFE09643253FB6FD1D5655A0DCD4CF65794135C10BC267843F016601FA31D697B4FF081E023C12782CF0497045F9CDCB62A72734DF095E086E01BC17727FFDC5FD492B61F043FFB7A955E6124DD456F32920FC15F826D04B0081E101C01EC68342685C50427044F089E123CF36F24289A93B6538217042F09CEC2483ACB0FFC373322,despair=0x981C0000789CEDC13101000000C2A0F54F6D0A3FA000000000000000BE061C980001,event=0x4C0E0000789CEDC13101000000C2A0F54F6D067FA0000000E0330E4C0001 where charac_no= @charac_no";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						break;
					case "解除地图难度限制":
						// The account's dungeon column is replaced with a fixed comma-separated
						// list of id|value pairs. Because it is keyed by the UID, every character
						// on the account shares the result.
						text = "update taiwan_cain.member_dungeon set dungeon='1|3,2|3,3|3,4|3,5|3,6|3,7|3,8|3,9|3,11|3,12|3,13|3,14|3,15|3,16|1,17|3,21|3,22|3,23|3,24|3,25|3,26|3,27|3,31|3,32|3,33|3,34|3,35|3,36|3,37|3,40|3,41|2,42|3,43|3,44|3,45|3,50|3,51|3,52|3,53|3,60|3,61|3,62|2,63|3,64|3,65|3,67|3,70|3,71|3,72|3,73|3,74|3,75|3,76|3,77|3,80|3,81|3,82|3,83|3,84|3,85|3,86|3,87|3,88|3,89|3,90|3,91|2,92|3,93|3,100|3,101|3,102|3,103|3,104|3,110|3,111|3,112|3,140|3,141|3,502|3,511|3,515|1,518|1,521|3,1000|3,1500|3,1501|3,1502|3,1507|1,3506|3,10000|3' where m_id= @m_id";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@m_id", charData.UID));
						break;
					case "清空已穿戴装备":
						text = "update taiwan_cain_2nd.inventory set equipslot='' where charac_no= @charac_no";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						break;
					case "副职业满级":
						// expert_job is read first. The experience is written only when a row
						// exists and expert_job is at least 1; otherwise a message box is shown
						// and nothing is written.
						charac_info thisData2 = await SqlSugarClient.Queryable<charac_info>().Where((charac_info a) => a.charac_no == charData.charac_no).FirstAsync();
						if (thisData2 != null && thisData2.expert_job >= 1)
						{
							text = "UPDATE taiwan_cain.charac_stat set expert_job_exp=2054 where charac_no=@charac_no";
							num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						}
						else
						{
							AppCore.ShowMsg("", true, null);
						}
						break;
					case "装备一键解锁":
						text = "UPDATE taiwan_cain_2nd.charac_item_lock_info SET item_lock_info = '' WHERE charac_no = @charac_no";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						break;
					case "清空宠物":
						text = "delete from taiwan_cain_2nd.creature_items where charac_no= @charac_no";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						break;
					case "开启左右槽":
						text = "update taiwan_cain.charac_stat set add_slot_flag=3 where charac_no= @charac_no";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						break;
					case "清空时装":
						text = "delete from taiwan_cain_2nd.user_items where charac_no= @charac_no";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						break;
					case "清空宠物装备":
						text = "update taiwan_cain_2nd.inventory set creature='' where charac_no= @charac_no";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						break;
					case "解除装备等级限制":
						// The delete followed by the insert leaves the character with one
						// charac_manage_info row holding max_equip_level 85, whether or not a row
						// existed before.
						text = "delete from taiwan_cain.charac_manage_info where charac_no= @charac_no";
						await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						text = "insert into taiwan_cain.charac_manage_info (charac_no,max_equip_level) values (@charac_no,'85')";
						await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						// Set by hand because neither statement's returned count is kept.
						num = 1;
						break;
					case "清空主线任务":
						// Resets clear_quest and quest_notify to fixed binary literals, zeroes
						// every play_N and play_N_trigger pair and auto_clear, and sets
						// urgentQuestIndex to -1.
						text = "update taiwan_cain.new_charac_quest set clear_quest=0x30750000789CEDD851728320100050BCFFA53B8906445607193263DBF73E5A83B02B88449296F4B25C383B1994A7CA5AA5899EEAA6A96A1747EA50DABC0EC6629C04DEFEDF6C969B547D8D330403B196E7B15A0F72C8944B4786EB6E9BDD5DAB2E72D2086F39AE92D3A56FACCAD42C9F4792DD2AFE9E38615B7AF2F43D52EF945FA2BA37DA86893BA750573C768CD02FF07963791F9F9D7F98EDDDA2BC250CBE44014FF5AD27FA4FAE15C73D6ACABB97799D6D76BEF347F1B873BED434587290B291BC4CD2041835294C15B2DD4FEFCE7D363FCD7594F95DEED292FFA6E0F789606CE2EE7CBE77832975A8357AC74FBABA656CAE25AA9D5B1D4BAA870302E6C7BFB35B502644394CA09ED270BE85EBDF7AD4D6D97E204DA546B54E468153F99A6873DFEF7ED3AF2821005D2C9C0F3071CBE04E02000000000000000000000000000000000000000090FD00D6DA037E,quest_notify=0xE1100000000000000000000000000000000000000000000000000000000000000000000000000000,play_1=0,play_1_trigger=0,play_2=0,play_2_trigger=0,play_3=0,play_3_trigger=0,play_4=0,play_4_trigger=0,play_5=0,play_5_trigger=0,play_6=0,play_6_trigger=0,play_7=0,play_7_trigger=0,play_8=0,play_8_trigger=0,play_9=0,play_9_trigger=0,play_10=0,play_10_trigger=0,auto_clear=0,play_11=0,play_11_trigger=0,play_12=0,play_12_trigger=0,play_13=0,play_13_trigger=0,play_14=0,play_14_trigger=0,play_15=0,play_15_trigger=0,play_16=0,play_16_trigger=0,play_17=0,play_17_trigger=0,play_18=0,play_18_trigger=0,play_19=0,play_19_trigger=0,play_20=0,play_20_trigger=0,urgentQuestIndex=-1 where charac_no= @charac_no";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						break;
					case "清空背包":
						text = "update taiwan_cain_2nd.inventory set inventory='' where charac_no= @charac_no";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						break;
					case "清空仓库":
						text = "update taiwan_cain_2nd.charac_inven_expand set cargo='' where charac_no= @charac_no";
						num = await SqlSugarClient.Ado.ExecuteCommandAsync(text, new SugarParameter("@charac_no", charData.charac_no));
						break;
					case "开发测试":
						// This case only reads: it fetches the character's quest row, prints its
						// hex, and writes nothing back.
						new_charac_quest quest = await SqlSugarClient.Queryable<new_charac_quest>().Where((new_charac_quest it) => it.charac_no == charData.charac_no).FirstAsync();
						Console.WriteLine(BytesHelper.ToHex(quest.clear_quest));
						// The first 4 bytes of clear_quest are read as a header integer in machine
						// byte order. The bytes from offset 4 on are inflated into the body that
						// is dumped below.
						int num4 = BitConverter.ToInt32(quest.clear_quest, 0);
						byte[] array = BytesHelper.Inflate(BytesHelper.Slice(quest.clear_quest, 4, quest.clear_quest.Length));
						Console.WriteLine(string.Format("头部长度：{0} 数据长度：{1}", num4, array.Length));
						StringBuilder stringBuilder = new StringBuilder();
						int num5 = 0;
						// The loop reads an Int32 at every byte offset, so the reads overlap. For
						// a 10-byte array, offsets 0 to 6 each yield a value, and the last three
						// offsets have fewer than 4 bytes left, so their exceptions are swallowed.
						while (num5 < array.Length)
						{
							try
							{
								int num6 = BitConverter.ToInt32(array, num5);
								stringBuilder.AppendLine(string.Format("{0}:{1}", num5, num6));
							}
							catch (Exception)
							{
							}
							num5++;
						}
						AppCore.ShowStatus(stringBuilder.ToString(), false, null);
						num = 0;
						break;
				}
				// Shown after any case, or no case, finishes without throwing, whatever num holds.
				AppCore.ShowStatus(string.Concat(new string[]
				{
					"为角色：【",
					charData.charac_name,
					"】 ",
					e.Link.Caption,
					" 执行完毕 若操作无效请先切换角色到另一个角色再操作或先退出游戏"
				}), false, null);
			}
			catch (Exception ex)
			{
				// A failure is reported both in a message box and in the status area, and the busy
				// flag is cleared below.
				AppCore.ShowMsg(ex.Message, true, null);
				AppCore.ShowStatus(ex.Message, false, null);
			}
			AppCore.SetBusy(false);
		}
	}
}
