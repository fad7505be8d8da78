/*
 * Log row for online_send_postal_log: an auto-increment key, a message in a text-typed column, and
 * its send time.
 */
using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
	[SugarTable("online_send_postal_log")]
	public class OnLineSendPostalLog
	{
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int Id { get; set; }

		[SugarColumn(ColumnDataType = "text")]
		public string Mess { get; set; }

		public DateTime SendTime { get; set; }
	}
}
