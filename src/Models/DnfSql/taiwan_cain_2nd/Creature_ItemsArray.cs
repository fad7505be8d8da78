/*
 * Maps a creature_items row whose ui_id key is supplied by the caller, not generated.
 * creature_type is stored through the Creature_ItemsStyle enum, and stat is a bool here while
 * User_ItemsArray keeps it as int.
 */
using System;
using GMTool.Models.DnfSql.Enums;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
	/// <summary>A creature_items row built for a pet or pet-egg mail.</summary>
	[SugarTable("taiwan_cain_2nd.creature_items")]
	public class Creature_ItemsArray
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int ui_id { get; set; }

		public int charac_no { get; set; }

		public Creature_ItemsStyle creature_type { get; set; }

		public int it_id { get; set; }

		public DateTime reg_date { get; set; }

		public bool stat { get; set; }

		public DateTime expire_date { get; set; }

		public DateTime delete_date { get; set; }

		public int stomach { get; set; }
	}
}
