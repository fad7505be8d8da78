using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_login
{
	/// <summary>A row of taiwan_login.gm_manifest: an account with GM rights.</summary>
	[SugarTable("taiwan_login.gm_manifest")]
	public class gm_manifest
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int m_id { get; set; }

		public int level { get; set; }
	}
}
