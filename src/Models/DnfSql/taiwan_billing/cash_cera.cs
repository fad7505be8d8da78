using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_billing
{
	/// <summary>A row of taiwan_billing.cash_cera: the cera balance of an account (account = UID as text).</summary>
	[SugarTable("taiwan_billing.cash_cera")]
	public class cash_cera
	{
		[SugarColumn(IsPrimaryKey = true)]
		public string account { get; set; }

		public int cera { get; set; }

		public DateTime mod_date { get; set; }

		public DateTime reg_date { get; set; }

		/// <summary>Filled by the join with d_taiwan.accounts; not a column.</summary>
		[SugarColumn(IsIgnore = true)]
		public string accountname { get; set; }
	}
}
