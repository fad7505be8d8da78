/*
 * Maps one guild row keyed by guild_id, a key the database does not generate, with its name,
 * member count and expire flag.
 */
using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.d_guild
{
	/// <summary>A row of d_guild.guild_info.</summary>
	[SugarTable("d_guild.guild_info")]
	public class guild_info
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int guild_id { get; set; }

		public string guild_name { get; set; }

		public int member_count { get; set; }

		public bool expire_flag { get; set; }
	}
}
