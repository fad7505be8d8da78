using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_auction_gold
{
	/// <summary>
	/// Template of the monthly auction_history_yyyyMM table of the gold auction house; the real
	/// table name is given by SqlUserData.AddTableDb.
	/// </summary>
	[SugarTable("auction_history_201608")]
	public class auction_history_201608
	{
		public long auction_id { get; set; }

		public DateTime occ_time { get; set; }

		public int history_type { get; set; }

		public int owner_id { get; set; }

		public int buyer_id { get; set; }

		public int item_id { get; set; }

		public int add_info { get; set; }

		public long price { get; set; }

		[SugarColumn(IsNullable = true)]
		public string etc { get; set; }
	}
}
