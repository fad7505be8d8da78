using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_billing
{
	/// <summary>A row of taiwan_billing.log_purchase_history: an item bought with cera.</summary>
	[SugarTable("taiwan_billing.log_purchase_history")]
	public class log_purchase_history : log_history
	{
		public int cera { get; set; }

		public int befor_cera { get; set; }

		public int after_cera { get; set; }
	}
}
