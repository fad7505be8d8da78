using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain
{
	/// <summary>A row of taiwan_cain.new_charac_quest: the quest state blob of a character.</summary>
	[SugarTable("taiwan_cain.new_charac_quest")]
	public class new_charac_quest
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int charac_no { get; set; }

		public byte[] clear_quest { get; set; }
	}
}
