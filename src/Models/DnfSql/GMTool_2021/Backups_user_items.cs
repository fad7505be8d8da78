/*
 * Row model for a SqlSugar table holding copies of user item rows. Each copy carries a FromId,
 * which groups rows copied together. Its own auto-increment Id is the key, so the copied ui_id can
 * repeat.
 */
using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
	public class Backups_user_items
	{
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int Id { get; set; }

		public int FromId { get; set; }

		public int ui_id { get; set; }

		public int charac_no { get; set; }

		public int slot { get; set; }

		public int it_id { get; set; }

		public DateTime expire_date { get; set; }

		[SugarColumn(IsNullable = true)]
		public int obtain_from { get; set; }

		public DateTime reg_date { get; set; }

		public string ipg_agency_no { get; set; }

		public byte ability_no { get; set; }

		public int stat { get; set; }

		public int clear_avatar_id { get; set; }

		public string to_ipg_agency_no { get; set; }

		public DateTime m_time { get; set; }

		public int hidden_option { get; set; }

		[SugarColumn(IsNullable = true)]
		public byte item_lock_key { get; set; }

		public Backups_user_items()
		{
		}
	}
}
