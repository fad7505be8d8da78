using System;
using GMTool.Models.DnfSql.Enums;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_auction_gold
{
	/// <summary>
	/// A row of auction_main: in taiwan_cain_auction_gold (the gold auction house), in gmtool_2021
	/// (the tool's item templates) and in exported SQLite files; hence the unqualified table name.
	/// The template grid checks rows, hence the grid row base.
	/// </summary>
	[SugarTable("auction_main")]
	public class AuctionMain : GMTool.UI.Exui.Grids.GridExData
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int auction_id { get; set; }

		public DateTime occ_time { get; set; }

		public int expire_time { get; set; }

		public int owner_id { get; set; }

		public string owner_name { get; set; }

		public string owner_nexon_id { get; set; }

		public int buyer_id { get; set; }

		public string buyer_name { get; set; }

		public long price { get; set; }

		public bool seal_flag { get; set; }

		public int item_id { get; set; }

		public int add_info { get; set; }

		public int upgrade { get; set; }

		public Amplify_optionStyle amplify_option { get; set; }

		public int amplify_value { get; set; }

		public int seal_cnt { get; set; }

		public int endurance { get; set; }

		public int extend_info { get; set; }

		public int unit_price { get; set; }

		public int seperate_upgrade { get; set; }
	}
}
