using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_login
{
	/// <summary>A row of taiwan_login.login_account_3: the login state of an account.</summary>
	[SugarTable("taiwan_login.login_account_3")]
	public class login_account_3
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int m_id { get; set; }

		public byte login_status { get; set; }

		public string login_ip { get; set; }

		public DateTime last_login_date { get; set; }
	}
}
