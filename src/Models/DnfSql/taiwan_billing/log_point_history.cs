using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_billing
{
	/// <summary>A row of taiwan_billing.log_point_history: an item bought with cera points.</summary>
	[SugarTable("taiwan_billing.log_point_history")]
	public class log_point_history : log_history
	{
		public int cera_point { get; set; }
	}
}
