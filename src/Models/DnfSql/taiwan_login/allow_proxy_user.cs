/*
 * SqlSugar mapping of allow_proxy_user rows, keyed by the integer m_id.
 */
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_login
{
	[SugarTable("allow_proxy_user")]
	public class allow_proxy_user
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int m_id
		{
			get;
			set;
		}
	}
}
