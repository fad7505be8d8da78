using System.Collections.Generic;
using System.Threading.Tasks;
using GMTool.Models.DnfSql.Enums;
using SqlSugar;

namespace GMTool.Models
{
	internal partial class DnfCommon
	{
		/// <summary>
		/// 查询交易限制: how many of the accounts have gold traded today (taiwan_login.member_login.trade_gold_daily),
		/// which the game holds against its daily trade limit.
		/// </summary>
		internal async Task<int> SearchUserToolQuery(List<int> uids)
		{
			SqlSugarClient db = AppCore.NowSql.Db(Database.taiwan_login);
			int count = 0;
			foreach (int uid in uids)
			{
				List<int> rows = await db.Ado.SqlQueryAsync<int>("select count(*) from taiwan_login.member_login where m_id = @uid and trade_gold_daily > 0", new SugarParameter("@uid", uid));
				count += rows.Count == 0 ? 0 : rows[0];
			}
			return count;
		}

		/// <summary>
		/// 清空交易限制: sets the accounts' gold traded today back to 0, so their trades no longer fail the limit.
		/// </summary>
		internal async Task<int> ClearTradingRestrictions(List<int> uids)
		{
			SqlSugarClient db = AppCore.NowSql.Db(Database.taiwan_login);
			int count = 0;
			foreach (int uid in uids)
			{
				count += await db.Ado.ExecuteCommandAsync("update taiwan_login.member_login set trade_gold_daily = 0 where m_id = @uid", new SugarParameter("@uid", uid));
			}
			return count;
		}
	}
}
