using SqlSugar;

namespace GMTool.Models.Conf
{
	/// <summary>The chosen look-and-feel, one row in the local SQLite table SkinData.</summary>
	public class SkinData
	{
		public string SkinName { get; set; }

		[SugarColumn(IsNullable = true)]
		public string PaletteName { get; set; }
	}
}
