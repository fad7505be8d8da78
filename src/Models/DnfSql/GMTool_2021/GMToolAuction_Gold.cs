/*
 * Maps the inherited auction_main columns onto the gmtool_auction_gold_model table.
 */
using GMTool.Models.DnfSql.taiwan_cain_auction_gold;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
	[SugarTable("gmtool_auction_gold_model")]
	public class GMToolAuction_Gold : Models.DnfSql.taiwan_cain_auction_gold.auction_main
	{
	}
}
