/*
 * Maps a punishment row keyed by m_id alone, so updates and deletes through this type address one
 * row per account id; punish_type and punish_value are plain ints.
 */
using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.d_taiwan
{
	/// <summary>A row of d_taiwan.member_punish_info: a mute or ban of an account.</summary>
	[SugarTable("d_taiwan.member_punish_info")]
	public class member_punish_info
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int m_id { get; set; }

		public int punish_type { get; set; }

		public DateTime occ_time { get; set; }

		public int punish_value { get; set; }

		public int apply_flag { get; set; }

		public DateTime start_time { get; set; }

		public DateTime end_time { get; set; }

		public string admin_id { get; set; }

		public string reason { get; set; }
	}
}
