/*
 * SqlSugar mapping of auto_punish_blackip_info rows, whose composite primary key combines ip,
 * start_ip and end_ip, with reg_date and apply_flag as plain columns.
 */
using SqlSugar;
using System;

namespace GMTool.Models.DnfSql.taiwan_login
{
	[SugarTable("auto_punish_blackip_info")]
	public class auto_punish_blackip_info
	{
		[SugarColumn(IsPrimaryKey = true)]
		public string ip
		{
			get;
			set;
		}

		/// <summary>
		/// As a byte, start_ip holds only 0 to 255, as does end_ip.
		/// </summary>
		[SugarColumn(IsPrimaryKey = true)]
		public byte start_ip
		{
			get;
			set;
		}

		[SugarColumn(IsPrimaryKey = true)]
		public byte end_ip
		{
			get;
			set;
		}

		public DateTime reg_date
		{
			get;
			set;
		}

		public byte apply_flag
		{
			get;
			set;
		}
	}
}
