using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain
{
	/// <summary>A row of taiwan_cain.charac_stat (fatigue, gold traded, …), one per character.</summary>
	[SugarTable("taiwan_cain.charac_stat")]
	public class charac_stat
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int charac_no { get; set; }

		public int fatigue { get; set; }

		public int used_fatigue { get; set; }

		public int premium_fatigue { get; set; }

		public long trade_gold_total { get; set; }

		public long trade_gold_daily { get; set; }

		/// <summary>Filled by a join projection from charac_info.charac_name; not a column.</summary>
		[SugarColumn(IsIgnore = true)]
		public string CharacName { get; set; }

		/// <summary>Credits fatigue points: the premium fatigue reserve grows by <paramref name="number" />.</summary>
		public void AddPremium(int number)
		{
			premium_fatigue += number;
		}
	}
}
