/*
 * Maps a user_items row keyed by a caller-supplied ui_id and tied to a character by charac_no,
 * with expiry and registration dates.
 */
using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
	/// <summary>A user_items row built for an outfit mail.</summary>
	[SugarTable("taiwan_cain_2nd.user_items")]
	public class User_ItemsArray
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int ui_id { get; set; }

		public int charac_no { get; set; }

		public int it_id { get; set; }

		public DateTime expire_date { get; set; }

		public DateTime reg_date { get; set; }

		public int stat { get; set; }

		public int obtain_from { get; set; }
	}
}
