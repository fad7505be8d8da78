/*
 * Searches postal records joined with character info, and reads, inserts, searches and deletes CDK
 * records. SearchPostalLogAsync builds its SQL text in three steps: a base query chosen by search
 * type, then an optional time filter, then an optional delete_flag filter, each joined by
 * connchar. The CDK methods use a caller-supplied SqlSugarClient, except DeleteNonModelCdksAsync,
 * which opens the gmtool_2021 database itself. Several queries first send "set names latin1" on
 * the connection.
 */
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GMTool.Models
{
	internal partial class DnfCommon
	{
		internal async Task<List<PostalSearch>> SearchPostalLogAsync(PostalLogSearchType Seartype, PostalLogTimeStyle searTimeType, bool IsgnoreDelete, string keyWord)
		{
			string sqlstr = "set names latin1;";
			// Starts as " AND" because three of the four base queries already end in a WHERE
			// clause; the 全部 search type has none, so it switches to " WHERE".
			string connchar = " AND";
			switch (Seartype)
			{
			case PostalLogSearchType.收件人:
				sqlstr = sqlstr + "SELECT * FROM taiwan_cain_2nd.postal A JOIN taiwan_cain.charac_info B on B.charac_no= A.receive_charac_no WHERE A.receive_charac_no = @keyWord";
				break;
			case PostalLogSearchType.发件人:
				sqlstr = sqlstr + "SELECT * FROM taiwan_cain_2nd.postal A JOIN taiwan_cain.charac_info B on B.charac_no= A.receive_charac_no  WHERE A.send_charac_no = @keyWord";
				break;
			case PostalLogSearchType.指定代码:
				sqlstr = sqlstr + "SELECT * FROM taiwan_cain_2nd.postal A JOIN taiwan_cain.charac_info B on B.charac_no= A.receive_charac_no  WHERE A.item_id = @keyWord";
				break;
			case PostalLogSearchType.全部:
				sqlstr += "SELECT * FROM taiwan_cain_2nd.postal A JOIN taiwan_cain.charac_info B on B.charac_no= A.receive_charac_no";
				connchar = " WHERE";
				break;
			}
			switch (searTimeType)
			{
			case PostalLogTimeStyle.今天:
				// A LIKE on the yyyy-MM-dd text matches every occ_time on that calendar day.
				sqlstr += $"{connchar} A.occ_time like '%{DateTime.Now:yyyy-MM-dd}%'";
				break;
			case PostalLogTimeStyle.昨天:
				sqlstr += $"{connchar} A.occ_time like '%{DateTime.Now.AddDays(-1.0):yyyy-MM-dd}%'";
				break;
			case PostalLogTimeStyle.一周内:
				// Lower bound is midnight seven days back; the month case uses thirty days.
				sqlstr += $"{connchar} A.occ_time >= '{DateTime.Now.AddDays(-7.0):yyyy-MM-dd 00:00:00}'";
				break;
			case PostalLogTimeStyle.一月内:
				sqlstr += $"{connchar} A.occ_time >= '{DateTime.Now.AddDays(-30.0):yyyy-MM-dd 00:00:00}'";
				break;
			case PostalLogTimeStyle.全部:
				break;
			}
			if (IsgnoreDelete)
			{
				// After a time filter a WHERE always exists, so " AND" is used; otherwise connchar
				// decides, e.g. 全部 search, 全部 time gives "... WHERE A.delete_flag=0".
				sqlstr += $"{(searTimeType == PostalLogTimeStyle.全部 ? connchar : " AND")} A.delete_flag=0";
			}
			SqlSugarClient db = AppCore.NowSql.Db(Database.taiwan_cain_2nd);
			// keyWord is bound to @keyWord; a null result becomes an empty list.
			return  (await db.Ado.SqlQueryAsync<PostalSearch>(sqlstr, new { keyWord })) ?? new List<PostalSearch>();
		}

		internal async Task<List<CdkModel>> GetCdkListAsync(SqlSugarClient db, bool isModel)
		{
			db.Ado.ExecuteCommand("set names latin1");
			return await db.Queryable<CdkModel>().Where((CdkModel a) => a.IsModel == isModel).ToListAsync();
		}

		internal async Task<int> InsertCdkAsync(CdkModel model, SqlSugarClient db)
		{
			// Returns the identity value generated for the new row.
			return await db.Insertable(model).ExecuteReturnIdentityAsync();
		}

		internal async Task<List<CdkModel>> SearchCdkModelsAsync(string keyWord, SqlSugarClient db)
		{
			db.Ado.ExecuteCommand("set names latin1");
			// Keeps only model rows whose CdkName contains keyWord.
			return  (await db.Queryable<CdkModel>().Where((CdkModel a) => a.CdkName.Contains(keyWord)).Where((CdkModel b) => b.IsModel).ToListAsync()) ?? new List<CdkModel>();
		}

		internal async Task<int> DeleteNonModelCdksAsync()
		{
				SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021);
				// Returns the number of non-model rows deleted.
				return await db.Deleteable<CdkModel>().Where((CdkModel a) => a.IsModel == false).ExecuteCommandAsync();
		}

		internal async Task<bool> InsertCdkeyPostalItemsAsync(List<CdkeyPostalItem> postals, SqlSugarClient db)
		{
			// True when at least one row was inserted.
			return await db.Insertable(postals).ExecuteCommandAsync() > 0;
		}
	}
}
