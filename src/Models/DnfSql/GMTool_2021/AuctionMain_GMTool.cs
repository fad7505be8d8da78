using GMTool.Models.DnfSql.taiwan_cain_auction_gold;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
	/// <summary>
	/// An auction item template in gmtool_2021.auction_main (read back with
	/// "SELECT * FROM gmtool_2021.auction_main"). The table's auction_id numbers itself, so
	/// imported templates (auction_id 0) and added ones (identity by the caller's EntityService)
	/// get their own ids.
	/// </summary>
	[SugarTable("auction_main")]
	public class AuctionMain_GMTool : AuctionMain
	{
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public new int auction_id
		{
			get { return base.auction_id; }
			set { base.auction_id = value; }
		}
	}
}
