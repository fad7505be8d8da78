using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_login
{
	/// <summary>A row of taiwan_login.churn_member_info: cera spent per account.</summary>
	[SugarTable("taiwan_login.churn_member_info")]
	public class churn_member_info
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int m_id { get; set; }

		public int accrue_cera { get; set; }

		public int last_update_time { get; set; }

		/// <summary>Filled by a join from d_taiwan.accounts; not a column.</summary>
		[SugarColumn(IsIgnore = true)]
		public string accountname { get; set; }
	}
}
