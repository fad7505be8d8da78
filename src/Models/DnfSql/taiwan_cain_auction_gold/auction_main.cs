using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_auction_gold
{
	/// <summary>The gold auction house's auction_main, as the base of GMToolAuction_Gold.</summary>
	[SugarTable("auction_main")]
	public class auction_main : AuctionMain
	{
	}
}
