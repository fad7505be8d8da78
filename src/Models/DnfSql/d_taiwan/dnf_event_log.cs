using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.d_taiwan
{
	/// <summary>A row of d_taiwan.dnf_event_log: a server event (party) switched on.</summary>
	[SugarTable("d_taiwan.dnf_event_log")]
	public class dnf_event_log : GMTool.UI.Exui.Grids.GridExData
	{
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int log_id { get; set; }

		public byte event_type { get; set; }

		public int parameter1 { get; set; }

		public int parameter2 { get; set; }

		public int occ_time { get; set; }

		public int start_time { get; set; }

		public int end_time { get; set; }

		public string etc { get; set; }

		public int event_flag { get; set; }

		public string expl { get; set; }

		public int m_id { get; set; }

		public int server_id { get; set; }

		/// <summary>Filled by the join with dnf_event_info; not a column.</summary>
		[SugarColumn(IsIgnore = true)]
		public string event_explain { get; set; }
	}
}
