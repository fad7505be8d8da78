using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
	/// <summary>A row of taiwan_cain_2nd.letter, the text that goes with one or more mails.</summary>
	[SugarTable("taiwan_cain_2nd.letter")]
	public class Letter
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int letter_id { get; set; }

		public int charac_no { get; set; }

		public int send_charac_no { get; set; }

		public string send_charac_name { get; set; }

		public string letter_text { get; set; }

		public DateTime reg_date { get; set; }

		public int stat { get; set; }
	}
}
