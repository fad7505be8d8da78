using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_billing
{
	/// <summary>A row of taiwan_billing.cash_cera_point: the cera point balance of an account.</summary>
	[SugarTable("taiwan_billing.cash_cera_point")]
	public class cash_cera_point
	{
		[SugarColumn(IsPrimaryKey = true)]
		public string account { get; set; }

		public int cera_point { get; set; }

		public DateTime mod_date { get; set; }

		public DateTime reg_date { get; set; }

		/// <summary>Filled by the join with d_taiwan.accounts; not a column.</summary>
		[SugarColumn(IsIgnore = true)]
		public string accountname { get; set; }
	}
}
