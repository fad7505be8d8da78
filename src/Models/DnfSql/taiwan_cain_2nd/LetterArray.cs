using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
	/// <summary>A letter row built for a mail batch; the date and state are fixed.</summary>
	[SugarTable("taiwan_cain_2nd.letter")]
	public class LetterArray
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int letter_id { get; set; }

		public int charac_no { get; set; }

		public string send_charac_name { get; set; }

		public string letter_text { get; set; }

		public DateTime reg_date => DateTime.Now;

		public int stat => 1;
	}
}
