// Stand-in for DevExpress.XtraVerticalGrid (property grid and its description box) on PropertyGrid.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid
{
	public class PropertyGridOptionsView
	{
		public bool ShowFocusedFrame { get; set; }
	}

	public class PropertyGridControl : PropertyGrid
	{
		public PropertyGridControl()
		{
			OptionsView = new PropertyGridOptionsView();
		}

		public PropertyGridOptionsView OptionsView { get; private set; }
	}

	// The built-in PropertyGrid already shows descriptions; this is an empty placeholder panel.
	public class PropertyDescriptionControl : Panel
	{
		public PropertyDescriptionControl()
		{
			Visible = false;
		}

		public bool AutoHeight { get; set; }
		public PropertyGridControl PropertyGrid { get; set; }
	}
}
