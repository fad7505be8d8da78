using GMTool.Models.DnfSql.taiwan_cain_2nd;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
	/// <summary>A backed-up postal row; FromId is the BackUps_Data row it belongs to.</summary>
	public class Backups_Postal : Postal
	{
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int Id { get; set; }

		public int FromId { get; set; }

		public int postal_id { get; set; }
	}
}
