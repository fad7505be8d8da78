/*
 * Maps a backup copy of one creature_items row. Id is assigned by the database on insert, while
 * ui_id keeps the source row's own key, so the same source row can be stored in several backups.
 * The columns mirror Creature_ItemsArray, plus name.
 */
using System;
using GMTool.Models.DnfSql.Enums;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
	/// <summary>A backed-up creature_items row; FromId is the BackUps_Data row it belongs to.</summary>
	public class Backups_creature_items
	{
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int Id { get; set; }

		public int FromId { get; set; }

		public int ui_id { get; set; }

		public int charac_no { get; set; }

		public int slot { get; set; }

		public int it_id { get; set; }

		public DateTime expire_date { get; set; }

		public DateTime reg_date { get; set; }

		public bool stat { get; set; }

		public Creature_ItemsStyle creature_type { get; set; }

		/// <summary>
		/// name is the only column here marked nullable.
		/// </summary>
		[SugarColumn(IsNullable = true)]
		public string name { get; set; }

		public int stomach { get; set; }

		public DateTime delete_date { get; set; }
	}
}
