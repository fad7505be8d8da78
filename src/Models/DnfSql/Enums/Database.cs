namespace GMTool.Models.DnfSql.Enums
{
	/// <summary>
	/// The game server's databases; each name is the MariaDB schema name (SqlUserData.Db uses ToString()).
	/// </summary>
	public enum Database
	{
		d_taiwan,
		taiwan_login,
		taiwan_cain,
		taiwan_cain_2nd,
		taiwan_billing,
		d_guild,
		taiwan_cain_auction_gold,
		taiwan_cain_auction_cera,
		taiwan_game_event,
		gmtool_2021
	}
}
