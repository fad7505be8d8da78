/*
 * Maps the account storage row keyed by a long m_id; cargo holds the raw stored bytes, with no
 * decoding done here.
 */
using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain
{
	/// <summary>A row of taiwan_cain.account_cargo: the account-wide storage.</summary>
	[SugarTable("taiwan_cain.account_cargo")]
	public class account_cargo
	{
		[SugarColumn(IsPrimaryKey = true)]
		public long m_id { get; set; }

		public int money { get; set; }

		public byte capacity { get; set; }

		public byte[] cargo { get; set; }

		public DateTime occ_time { get; set; }
	}
}
