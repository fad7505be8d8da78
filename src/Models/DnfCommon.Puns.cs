/*
 * Loads every d_taiwan.member_punish_info row as PunData with the matching accounts.accountname,
 * and returns an empty list instead of null when the query yields nothing.
 */
using GMTool.Models.DnfSql.Enums;
using GMTool.UI.Dock.UserTool.Panels.Pun;
using SqlSugar;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GMTool.Models
{
	internal partial class DnfCommon
	{
		/// <summary>
		/// 停封列表：所有停封账号
		/// </summary>
		internal async Task<List<PunData>> GetPunsAsync()
		{
			// The LEFT JOIN keeps punish rows whose m_id has no accounts row; those rows come back
			// with a null accountname.
			string sqlstr = "set names latin1;SELECT A.*, B.accountname FROM d_taiwan.member_punish_info A LEFT JOIN d_taiwan.accounts B on B.UID = A.m_id";
			SqlSugarClient db = AppCore.NowSql.Db(Database.d_taiwan);
			return (await db.Ado.SqlQueryAsync<PunData>(sqlstr)) ?? new List<PunData>();
		}
	}
}
