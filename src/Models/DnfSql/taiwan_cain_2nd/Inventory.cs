using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
	/// <summary>A row of taiwan_cain_2nd.inventory: a character's bag, worn items and pets as blobs.</summary>
	[SugarTable("taiwan_cain_2nd.inventory")]
	public class Inventory
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int charac_no { get; set; }

		public int money { get; set; }

		public byte[] inventory { get; set; }

		public byte[] equipslot { get; set; }

		public byte[] creature { get; set; }

		public byte creature_flag { get; set; }

		public int inventory_capacity { get; set; }
	}
}
