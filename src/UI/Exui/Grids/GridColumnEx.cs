using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace GMTool.UI.Exui.Grids
{
	/// <summary>
	/// A grid column set up by object initializers: visible unless told otherwise, with
	/// <see cref="AllowEdit"/> and <see cref="HAlignment"/> as shortcuts for the column options.
	/// </summary>
	public class GridColumnEx : GridColumn
	{
		public GridColumnEx()
		{
			Visible = true;
		}

		public bool AllowEdit
		{
			get { return OptionsColumn.AllowEdit; }
			set { OptionsColumn.AllowEdit = value; }
		}

		public HorzAlignment HAlignment
		{
			get { return AppearanceCell.TextOptions.HAlignment; }
			set
			{
				AppearanceCell.Options.UseTextOptions = true;
				AppearanceCell.TextOptions.HAlignment = value;
				AppearanceHeader.Options.UseTextOptions = true;
				AppearanceHeader.TextOptions.HAlignment = value;
			}
		}
	}
}
