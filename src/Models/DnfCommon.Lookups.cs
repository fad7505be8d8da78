/*
 * Lookup and search helpers that turn account names, character names and UIDs into IDs and run
 * admin searches across the account, login and character databases. Some methods use the shared
 * _db field and others open a client per call through AppCore.NowSql.Db. Most of them issue "set
 * names latin1" before querying, so text is matched in that session charset. Missing rows come
 * back as -1, an empty list or a default settings object rather than null.
 */
using AppUI;
using DevExpress.XtraEditors;
using GMTool.AMS_Models;
using GMTool.API.Isai;
using GMTool.Login;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.d_taiwan;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.login;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfSql.taiwan_login;
using GMTool.Models.UI;
using GMTool.Pages;
using GMTool.Properties;
using GMTool.Protocol;
using GMTool.Protocol.PacketLib.Frontier;
using GMTool.Security;
using GMTool.Tools.AES;
using GMTool.Tools.MD5;
using GMTool.Tools.RSA;
using GMToolEx;
using Renci.SshNet;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.Models
{
	internal partial class DnfCommon
	{
		/// <summary>
		/// Returns every charac_no whose m_id equals the given uid, read from taiwan_cain; an
		/// unknown uid yields an empty list.
		/// </summary>
		internal async Task<List<int>> GetCharacNosAsync(int uid)
		{
			SqlSugarClient db = AppCore.NowSql.Db(Database.taiwan_cain, null, true);
			List<charac_info> characters = await db.Queryable<charac_info>().Where(a => a.m_id == uid).ToListAsync();
			List<int> characNos = new List<int>();
			foreach (charac_info charac in characters)
			{
				characNos.Add(charac.charac_no);
			}
			return characNos;
		}

		internal async Task<int> GetCharacNoAsync(string characName, bool isSetLatin1 = true)
		{
			// Passing false keeps _db's current session charset.
			if (isSetLatin1)
			{
				await _db.Ado.ExecuteCommandAsync("set names latin1", Array.Empty<SugarParameter>());
			}
			charac_info charac = await _db.Queryable<charac_info>().Where(it => it.charac_name == characName).FirstAsync();
			int result;
			// FirstAsync gives null when no name matches, which is reported as -1.
			if (charac == null)
			{
				result = -1;
			}
			else
			{
				result = charac.charac_no;
			}
			return result;
		}

		/// <summary>
		/// Uses _db without setting the charset, so matching depends on whatever session charset
		/// _db already has.
		/// </summary>
		internal async Task<int> GetUidAsync(string accountName)
		{
			accounts account = await _db.Queryable<accounts>().Where(it => it.accountname == accountName).FirstAsync();
			int result;
			if (account == null)
			{
				result = -1;
			}
			else
			{
				result = account.UID;
			}
			return result;
		}

		internal async Task<List<SearchUserData>> SearchUsersAsync(SearchUserType style, string keyWord, bool checkFilterDummy = false, SqlSugarClient db = null)
		{
			// A caller-supplied client is used as is; otherwise a d_taiwan client is opened.
			SqlSugarClient sqlSugarClient = db ?? AppCore.NowSql.Db(Database.d_taiwan, null, true);
			// LEFT JOINs keep accounts that have no member_info or login_account_3 row, leaving
			// those columns null; the chosen style appends the WHERE clause.
			string text = "set names latin1; SELECT A.UID,A.accountname,B.updt_date,C.login_status,C.login_ip FROM d_taiwan.accounts A LEFT JOIN d_taiwan.member_info B ON B.m_id=A.UID LEFT JOIN taiwan_login.login_account_3 C on C.m_id =A.UID  WHERE ";
			if (style == SearchUserType.账号)
			{
				text += "A.accountname like CONCAT('%', @keyWord, '%');";
			}
			else if (style == SearchUserType.UID)
			{
				text += "A.UID = @keyWord;";
			}
			else if (style == SearchUserType.IP)
			{
				text += "C.login_ip like CONCAT('%', @keyWord, '%')";
			}
			else if (style == SearchUserType.注册日期)
			{
				text += "B.updt_date >= @keyWord";
			}
			else if (style == SearchUserType.在线用户)
			{
				text += "C.login_status =1";
				if (checkFilterDummy)
				{
					text += " AND C.login_ip !='10.0.0.1'";
				}
			}
			// The keyword is always bound as a parameter, and null becomes an empty string, so a
			// null account keyword matches every account name.
			List<SearchUserData> list = await sqlSugarClient.Ado.SqlQueryAsync<SearchUserData>(text, new SugarParameter[]
			{
				new SugarParameter("@keyWord", keyWord ?? string.Empty)
			});
			List<SearchUserData> result = list ?? new List<SearchUserData>();
			// Negating CompareTo sorts descending by login_status, e.g. statuses 0,1,0 become
			// 1,0,0, putting online accounts first.
			result.Sort(delegate(SearchUserData x, SearchUserData y)
			{
				return checked(0 - x.login_status.CompareTo(y.login_status));
			});
			return result;
		}

		internal async Task<List<CharacAllData>> SearchCharacsAsync(SearchUserType style, string keyWord, bool checkFilterDummy = false)
		{
			SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Database.d_taiwan, null, true);
			// login_account_3 is joined only on rows with login_status = 1, so offline characters
			// get a null login_status.
			string text = "set names latin1; SELECT d.UID,a.charac_no,a.charac_name,a.lev,c.m_id,d.accountname,b.login_status,a.job,a.grow_type,E.last_play_time,a.delete_flag from taiwan_cain.charac_info a left join taiwan_login.login_account_3 b on a.m_id = b.m_id and b.login_status =1 left join taiwan_game_event.event_1306_account_reward c on b.m_id = c.m_id and a.charac_no = c.charac_no left join d_taiwan.accounts d on d.UID = a.m_id left join taiwan_cain.charac_stat E on E.charac_no=a.charac_no  WHERE ";
			if (style == SearchUserType.角色)
			{
				text += "a.charac_name like CONCAT('%', @keyWord, '%')";
			}
			else if (style == SearchUserType.CID)
			{
				text += "a.charac_no = @keyWord";
			}
			else if (style == SearchUserType.在线角色)
			{
				text += "b.login_status=1 AND c.charac_no= a.charac_no";
				if (checkFilterDummy)
				{
					text += " AND b.login_ip !='10.0.0.1'";
				}
			}
			else if (style == SearchUserType.UID查角色)
			{
				text += "d.UID = @keyWord";
			}
			List<CharacAllData> list = await sqlSugarClient.Ado.SqlQueryAsync<CharacAllData>(text, new SugarParameter[]
			{
				new SugarParameter("@keyWord", (keyWord ?? string.Empty).GbkToLatin1New())
			});
			List<CharacAllData> result = list ?? new List<CharacAllData>();
			// Sorts by m_id from the event table join, descending.
			result.Sort(delegate(CharacAllData x, CharacAllData y)
			{
				return checked(0 - x.m_id.CompareTo(y.m_id));
			});
			return result;
		}

		internal async Task<GMToolSetting> GetGmtoolSettingAsync(SqlSugarClient db = null)
		{
			// Only a client created here gets the latin1 command; a passed-in client keeps its own
			// charset.
			if (db == null)
			{
				db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
				db.Ado.ExecuteCommand("set names latin1", Array.Empty<SugarParameter>());
			}
			GMToolSetting settings = await db.Queryable<GMToolSetting>().FirstAsync();
			// An empty settings table yields a new GMToolSetting with default values rather than
			// null.
			return settings ?? new GMToolSetting();
		}
	}
}
