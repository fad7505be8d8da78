using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.d_taiwan
{
	/// <summary>A row of d_taiwan.dnf_event_info: the description of an event type.</summary>
	[SugarTable("d_taiwan.dnf_event_info")]
	public class dnf_event_info : GMTool.UI.Exui.Grids.GridExData
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int event_id { get; set; }

		public string event_explain { get; set; }
	}
}
