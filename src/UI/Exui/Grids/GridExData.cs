using SqlSugar;

namespace GMTool.UI.Exui.Grids
{
	/// <summary>
	/// Base of the row classes shown in a GridEx: the grid's check column binds to <see cref="Checked"/>.
	/// </summary>
	public class GridExData
	{
		[SugarColumn(IsIgnore = true)]
		public bool Checked { get; set; }
	}
}
