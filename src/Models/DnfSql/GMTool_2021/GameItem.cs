/*
 * Stores CdkModel's columns plus an ItemStyle in the game_items table.
 */
using GMTool.Models.DnfSql.Enums;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
	[SugarTable("game_items")]
	public class GameItem : CdkModel
	{
		public GameItemStyle ItemStyle { get; set; }

		public GameItem()
		{
		}
	}
}
