/*
 * Zeroes stored balances for a set of accounts or characters, prepares the tool's own database,
 * and changes an account password. Clear chooses its target list by the selected kind. The two
 * billing kinds walk AccList and update rows keyed by account UID. Every other kind walks CharList
 * and updates rows keyed by charac_no, then calls a per-name follow-up. InitGmtoolDataAsync
 * creates gmtool_2021 if it is absent, ensures three tables exist, then loads settings into
 * AppCore.CurrentGameData.
 */
using DevExpress.XtraCharts;
using GMTool.Models.DnfEquipment;
using GMTool.Models.DnfSql.d_taiwan;
using GMTool.Models.DnfSql.d_taiwan.cain;
using GMTool.Models.DnfSql.d_taiwan.cain_2nd;
using GMTool.Models.DnfSql.d_taiwan.cain_2nd_history;
using GMTool.Models.DnfSql.d_taiwan.taiwan_login;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.TableObj;
using GMTool.Models.Records;
using GMTool.Models.spf;
using GMTool.Models.UI;
using GMTool.UserControlDome;
using GMTool.UserControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace GMTool.Models
{
	internal partial class DnfCommon
	{
		internal partial class AddCreHelper
		{
			public async Task<bool> Clear()
			{
				SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Database.d_taiwan);
				// Keeps the d_taiwan client in _db for later use by this helper.
				_db = sqlSugarClient;
				// The two billing kinds are stored per account and every other kind per character,
				// so this branch decides which list is read.
				if (CreType_ == CreType.点券 || CreType_ == CreType.代币券)
				{
					foreach (SearchUserData account in AccList)
					{
						switch (CreType_)
						{
							case CreType.代币券:
								// If an account has no matching row, the UPDATE affects zero rows,
								// and the follow-up call still runs for that account name.
								await sqlSugarClient.Ado.ExecuteCommandAsync("UPDATE taiwan_billing.cash_cera_point SET cera_point = 0 WHERE account = @account", new SugarParameter("@account", account.UID));
								ClearCreAccountInfo(account.accountname);
								break;
							case CreType.点券:
								await sqlSugarClient.Ado.ExecuteCommandAsync("UPDATE taiwan_billing.cash_cera SET cera = 0 WHERE account = @account", new SugarParameter("@account", account.UID));
								ClearCreAccountInfo(account.accountname);
								break;
						}
					}
				}
				else
				{
					foreach (CharacAllData charac in CharList)
					{
						switch (CreType_)
						{
							case CreType.SP:
								await sqlSugarClient.Ado.ExecuteCommandAsync("UPDATE taiwan_cain_2nd.skill SET remain_sp = 0 WHERE charac_no = @charac_no", new SugarParameter("@charac_no", charac.charac_no));
								ClearCreCharInfo(charac.charac_name);
								break;
							case CreType.TP:
								await sqlSugarClient.Ado.ExecuteCommandAsync("UPDATE taiwan_cain_2nd.skill SET remain_sfp_1st = 0 WHERE charac_no = @charac_no", new SugarParameter("@charac_no", charac.charac_no));
								ClearCreCharInfo(charac.charac_name);
								break;
							case CreType.QP技能点:
								await sqlSugarClient.Ado.ExecuteCommandAsync("UPDATE taiwan_cain.charac_quest_shop SET qp = 0 WHERE charac_no = @charac_no", new SugarParameter("@charac_no", charac.charac_no));
								ClearCreCharInfo(charac.charac_name);
								break;
							case CreType.胜点:
								await sqlSugarClient.Ado.ExecuteCommandAsync("UPDATE taiwan_cain.pvp_result SET win_point = 0 WHERE charac_no = @charac_no", new SugarParameter("@charac_no", charac.charac_no));
								ClearCreCharInfo(charac.charac_name);
								break;
							// This kind runs no update and only clears the status text, so the
							// stored value stays as it is and the per-name follow-up is skipped.
							case CreType.疲劳值:
								AppCore.ShowStatus("");
								break;
							case CreType.胜利场次:
								await sqlSugarClient.Ado.ExecuteCommandAsync("UPDATE taiwan_cain.pvp_result SET win = 0 WHERE charac_no = @charac_no", new SugarParameter("@charac_no", charac.charac_no));
								ClearCreCharInfo(charac.charac_name);
								break;
							case CreType.失败场次:
								await sqlSugarClient.Ado.ExecuteCommandAsync("UPDATE taiwan_cain.pvp_result SET lose = 0 WHERE charac_no = @charac_no", new SugarParameter("@charac_no", charac.charac_no));
								ClearCreCharInfo(charac.charac_name);
								break;
						}
					}
				}
				// Returns true whenever the loops finish because row counts are not checked; an
				// exception from any update reaches the caller instead.
				return true;
			}
		}

		internal async Task<bool> InitGmtoolDataAsync(SqlSugarClient db)
		{
			try
			{
				// 2*1024*1024*30 is 62,914,560 bytes (60 MiB). These global settings run on the
				// passed-in connection before the tool database is touched.
				db.Ado.ExecuteCommand("set global max_allowed_packet = 2*1024*1024*30;");
				db.Ado.ExecuteCommand("SET global character_set_server = utf8;");
				List<string> dataBaseList = db.DbMaintenance.GetDataBaseList(db);
				// Creating the database only when it is missing lets this run on every start
				// without failing.
				if (!dataBaseList.Contains("gmtool_2021"))
				{
					db.Ado.ExecuteCommand("CREATE DATABASE gmtool_2021;");
				}
				SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Database.gmtool_2021);
				sqlSugarClient.Ado.ExecuteCommand("set names latin1");
				// InitTables creates each table from its class if it does not exist, with string
				// columns defaulting to length 200.
				sqlSugarClient.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(GMToolSetting));
				sqlSugarClient.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(PvfItem));
				sqlSugarClient.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(GameItem));
				AppCore.CurrentGameData = new GameData
				{
					GmtoolSet = await new DnfCommon(null).GetGmtoolSettingAsync(null)
				};
				// Settings are fetched first, then Init loads game data through the gmtool_2021
				// client.
				AppCore.CurrentGameData.Init(sqlSugarClient);
				return true;
			}
			catch (Exception ex)
			{
				// On any failure the error goes to both the status text and a message box and
				// false is returned, so callers must check the result.
				AppCore.SetBusy();
				string text = "创建GMTool所需数据时发生错误：" + ex.Message;
				AppCore.ShowStatus(text);
				AppCore.ShowMsg(text);
				return false;
			}
		}

		internal async Task<string> ChangePasswordAsync(int uid, string newPassword)
		{
			int rows;
			string message;
			try
			{
				// Stores the MD5 hash of the new password on the row whose UID matches.
				rows = await _db.Updateable<accounts>().SetColumns((accounts it) => it.password == StrHelper.GetMD5(newPassword)).Where((accounts it) => it.UID == uid)
					.ExecuteCommandAsync();
				// Only exactly one updated row counts as success; zero rows, such as for an
				// unknown UID, gives the retry message.
				message = ((rows == 1) ? "修改成功" : "修改失败请重试");
			}
			catch (Exception ex)
			{
				message = ex.Message;
			}
			return message;
		}
	}
}
