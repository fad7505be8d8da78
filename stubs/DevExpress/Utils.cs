// Stand-in for DevExpress.Utils (appearance, images, tooltips, menu manager) as plain storage types.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
	// A list whose owner is told when items are added.
	public class ChangeList<T> : List<T>
	{
		internal event EventHandler Changed;

		public new void AddRange(IEnumerable<T> items)
		{
			base.AddRange(items);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public new void Add(T item)
		{
			base.Add(item);
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}

	public enum DefaultBoolean { True, False, Default }

	public enum HorzAlignment { Default, Near, Center, Far }

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseFont { get; set; }
		public bool UseTextOptions { get; set; }
	}

	// Look-only appearance; the owner may apply BackColor/ForeColor/Font when Use* is set.
	public class AppearanceObject
	{
		public AppearanceObject()
		{
			Options = new AppearanceOptions();
			TextOptions = new TextOptions();
		}
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public AppearanceOptions Options { get; private set; }
		public TextOptions TextOptions { get; private set; }
	}

	public class ImageOptions
	{
		public Svg.SvgImage SvgImage { get; set; }
		public Image Image { get; set; }
		public Image LargeImage { get; set; }
	}

	public class ToolTipItem
	{
		public string Text { get; set; }
	}

	public class SuperToolTip
	{
		public SuperToolTip() { Items = new List<ToolTipItem>(); }
		public List<ToolTipItem> Items { get; private set; }
	}
}

namespace DevExpress.Utils.Svg
{
	// Mono has no SVG rendering; images are kept as opaque objects.
	public class SvgImage
	{
	}
}

namespace DevExpress.Utils.Menu
{
	public interface IDXMenuManager
	{
	}
}
