/*
 * Maps one character row; charac_no is an identity key the database assigns on insert, and m_id
 * ties the character to its account.
 */
using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain
{
	/// <summary>A row of taiwan_cain.charac_info, one per character.</summary>
	[SugarTable("taiwan_cain.charac_info")]
	public class charac_info
	{
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int charac_no { get; set; }

		public int m_id { get; set; }

		public string charac_name { get; set; }

		public int lev { get; set; }

		public int job { get; set; }

		public int grow_type { get; set; }

		public int expert_job { get; set; }

		public bool delete_flag { get; set; }
	}
}
