using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_billing
{
	/// <summary>taiwan_billing.cash_cera as joined into the purchase logs.</summary>
	[SugarTable("taiwan_billing.cash_cera")]
	public class cash_cera_Search
	{
		[SugarColumn(IsPrimaryKey = true)]
		public string account { get; set; }

		/// <summary>The current balance, shown next to a log row.</summary>
		[SugarColumn(ColumnName = "cera")]
		public int NowCre { get; set; }
	}
}
