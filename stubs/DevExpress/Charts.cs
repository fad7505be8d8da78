// Stand-in for DevExpress XtraCharts: a plain GDI+ control that draws the first series as slices or bars.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
	public enum ViewType { Bar, Line, Area, Pie, Doughnut, Pie3D, Doughnut3D }

	public enum ScaleType { Auto, Qualitative, Numerical, DateTime }

	public enum PointView { Values, Argument, ArgumentAndValues, SeriesName }

	public enum NumericFormat { General, Number, Percent, Currency, Scientific, FixedPoint }

	public enum ChartTitleDockStyle { Top, Bottom, Left, Right }

	public enum RotationType { UseMouseStandard, UseMouseAdvanced, UseAngles }

	public class NumericOptions
	{
		public NumericFormat Format { get; set; }
		/// <summary>
		/// Precision is never read in this stub, because FormatValue always formats with "0.##",
		/// unlike DevExpress, which shows this many decimal digits.
		/// </summary>
		public int Precision { get; set; }
	}

	public class PointOptions
	{
		public PointOptions()
		{
			ValueNumericOptions = new NumericOptions();
		}

		public PointView PointView { get; set; }
		public NumericOptions ValueNumericOptions { get; private set; }
	}

	public class SeriesViewBase
	{
	}

	public class BarSeriesView : SeriesViewBase { }
	public class LineSeriesView : SeriesViewBase { }
	public class AreaSeriesView : SeriesViewBase { }

	public class PieSeriesView : SeriesViewBase
	{
	}

	public class DoughnutSeriesView : PieSeriesView
	{
		/// <summary>
		/// DrawPie never reads this value and always cuts the hole at 45% of the pie diameter,
		/// unlike DevExpress, which sizes the doughnut hole from HoleRadiusPercent.
		/// </summary>
		public int HoleRadiusPercent { get; set; } = 60;
	}

	public class Pie3DSeriesView : PieSeriesView { }

	public class Doughnut3DSeriesView : Pie3DSeriesView, ISupportInitialize
	{
		public int HoleRadiusPercent { get; set; } = 60;

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class Diagram
	{
	}

	public class SimpleDiagram : Diagram { }

	public class SimpleDiagram3D : SimpleDiagram, ISupportInitialize
	{
		/// <summary>
		/// These rotation, perspective and runtime settings are only stored, because this stub
		/// draws no 3D diagram, unlike DevExpress, which renders and rotates it.
		/// </summary>
		public RotationType RotationType { get; set; }
		public bool PerspectiveEnabled { get; set; }
		public bool RuntimeRotation { get; set; }
		public bool RuntimeScrolling { get; set; }
		public bool RuntimeZooming { get; set; }
		public string RotationMatrixSerializable { get; set; }

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class ValueDataMemberCollection
	{
		readonly string[] members = new string[1];

		public string this[int index]
		{
			get { return members[index]; }
			set { members[index] = value; }
		}
	}

	public class Series : ISupportInitialize
	{
		object dataSource;
		SeriesViewBase view;

		public Series() : this(string.Empty, ViewType.Bar)
		{
		}

		public Series(string name, ViewType viewType)
		{
			Name = name;
			ValueDataMembers = new ValueDataMemberCollection();
			PointOptions = new PointOptions();
			ChangeView(viewType);
		}

		internal ChartControl Owner { get; set; }
		internal ViewType ViewType { get; private set; }

		public string Name { get; set; }
		public string ArgumentDataMember { get; set; }
		public ValueDataMemberCollection ValueDataMembers { get; private set; }
		/// <summary>
		/// The scale types are only stored, because Points always turns arguments into strings and
		/// values into doubles whatever the scale type says.
		/// </summary>
		public ScaleType ArgumentScaleType { get; set; }
		public ScaleType ValueScaleType { get; set; }
		public PointOptions PointOptions { get; private set; }

		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; Changed(); }
		}

		public SeriesViewBase View
		{
			get { return view; }
			set
			{
				view = value;
				if (value is Doughnut3DSeriesView) ViewType = ViewType.Doughnut3D;
				else if (value is Pie3DSeriesView) ViewType = ViewType.Pie3D;
				else if (value is DoughnutSeriesView) ViewType = ViewType.Doughnut;
				else if (value is PieSeriesView) ViewType = ViewType.Pie;
				else if (value is LineSeriesView) ViewType = ViewType.Line;
				else if (value is AreaSeriesView) ViewType = ViewType.Area;
				else ViewType = ViewType.Bar;
				Changed();
			}
		}

		public void ChangeView(ViewType viewType)
		{
			switch (viewType)
			{
				case ViewType.Pie: View = new PieSeriesView(); break;
				case ViewType.Doughnut: View = new DoughnutSeriesView(); break;
				case ViewType.Pie3D: View = new Pie3DSeriesView(); break;
				case ViewType.Doughnut3D: View = new Doughnut3DSeriesView(); break;
				case ViewType.Line: View = new LineSeriesView(); break;
				case ViewType.Area: View = new AreaSeriesView(); break;
				default: View = new BarSeriesView(); break;
			}
		}

		// The (argument, value) pairs read from the data source.
		internal List<KeyValuePair<string, double>> Points()
		{
			List<KeyValuePair<string, double>> points = new List<KeyValuePair<string, double>>();
			IListSource listSource = dataSource as IListSource;
			IList list = listSource != null ? listSource.GetList() : dataSource as IList;
			if (list == null)
				return points;
			PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
			PropertyDescriptor arg = string.IsNullOrEmpty(ArgumentDataMember) ? null : props.Find(ArgumentDataMember, true);
			PropertyDescriptor val = string.IsNullOrEmpty(ValueDataMembers[0]) ? null : props.Find(ValueDataMembers[0], true);
			if (val == null)
				return points;
			foreach (object row in list)
			{
				object a = arg == null ? null : arg.GetValue(row);
				object v = val.GetValue(row);
				double d;
				if (v == null || v == DBNull.Value || !double.TryParse(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
					d = 0;
				points.Add(new KeyValuePair<string, double>(a == null ? string.Empty : a.ToString(), d));
			}
			return points;
		}

		void Changed()
		{
			if (Owner != null)
				Owner.Invalidate();
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class SeriesCollection : List<Series>
	{
		readonly ChartControl owner;

		internal SeriesCollection(ChartControl owner)
		{
			this.owner = owner;
		}

		public new void Add(Series series)
		{
			base.Add(series);
			series.Owner = owner;
			owner.Invalidate();
		}

		public new void Clear()
		{
			base.Clear();
			owner.Invalidate();
		}
	}

	public class ChartTitle
	{
		public string Text { get; set; }
		public Color TextColor { get; set; }
		public Font Font { get; set; }
		public ChartTitleDockStyle Dock { get; set; }
		public StringAlignment Alignment { get; set; }
	}

	public class ChartTitleCollection : List<ChartTitle>
	{
	}

	// Draws the titles and the first series: pie and doughnut views as slices, the others as bars.
	public class ChartControl : Control, ISupportInitialize
	{
		static readonly Color[] Palette =
		{
			Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89),
			Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70),
			Color.FromArgb(44, 77, 117), Color.FromArgb(119, 44, 42), Color.FromArgb(95, 117, 48),
			Color.FromArgb(77, 59, 98), Color.FromArgb(39, 106, 124), Color.FromArgb(182, 87, 8)
		};

		public ChartControl()
		{
			Series = new SeriesCollection(this);
			Titles = new ChartTitleCollection();
			Diagram = new SimpleDiagram3D();
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = Color.White;
		}

		public SeriesCollection Series { get; private set; }
		public ChartTitleCollection Titles { get; private set; }
		public Diagram Diagram { get; set; }

		public Series[] SeriesSerializable
		{
			get { return Series.ToArray(); }
			set
			{
				Series.Clear();
				foreach (Series s in value)
					Series.Add(s);
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		public new void Invalidate()
		{
			if (IsHandleCreated && InvokeRequired)
				BeginInvoke(new MethodInvoker(() => base.Invalidate()));
			else
				base.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Rectangle area = ClientRectangle;
			area.Inflate(-8, -8);

			foreach (ChartTitle title in Titles)
			{
				if (string.IsNullOrEmpty(title.Text))
					continue;
				Font font = title.Font ?? Font;
				SizeF size = g.MeasureString(title.Text, font, area.Width);
				using (Brush brush = new SolidBrush(title.TextColor.IsEmpty ? ForeColor : title.TextColor))
				using (StringFormat format = new StringFormat { Alignment = title.Alignment })
				{
					RectangleF r = new RectangleF(area.X, title.Dock == ChartTitleDockStyle.Bottom ? area.Bottom - size.Height : area.Y, area.Width, size.Height);
					g.DrawString(title.Text, font, brush, r, format);
				}
				int h = (int)Math.Ceiling(size.Height) + 4;
				if (title.Dock == ChartTitleDockStyle.Bottom)
					area.Height -= h;
				else
				{
					area.Y += h;
					area.Height -= h;
				}
			}

			if (Series.Count == 0 || area.Width < 20 || area.Height < 20)
				return;
			// Only the first series is drawn in this stub, unlike DevExpress, which draws every
			// series in the collection.
			Series series = Series[0];
			List<KeyValuePair<string, double>> points = series.Points();
			if (points.Count == 0)
				return;
			// Line and Area views go to DrawBars, and the 3D views are drawn flat, unlike
			// DevExpress, which draws lines, filled areas and 3D shapes.
			ViewType type = series.ViewType;
			if (type == ViewType.Pie || type == ViewType.Doughnut || type == ViewType.Pie3D || type == ViewType.Doughnut3D)
				DrawPie(g, area, points, type == ViewType.Doughnut || type == ViewType.Doughnut3D, series);
			else
				DrawBars(g, area, points, series);
		}

		void DrawPie(Graphics g, Rectangle area, List<KeyValuePair<string, double>> points, bool hole, Series series)
		{
			double total = 0;
			foreach (KeyValuePair<string, double> p in points)
				total += Math.Max(0, p.Value);

			int legendWidth = Math.Min(220, area.Width / 3);
			int d = Math.Min(area.Width - legendWidth - 16, area.Height);
			if (d < 20)
				return;
			Rectangle pie = new Rectangle(area.X + (area.Width - legendWidth - d) / 2, area.Y + (area.Height - d) / 2, d, d);
			float start = -90;
			for (int i = 0; i < points.Count; i++)
			{
				float sweep = total > 0 ? (float)(Math.Max(0, points[i].Value) / total * 360.0) : 0;
				using (Brush b = new SolidBrush(Palette[i % Palette.Length]))
				{
					if (sweep > 0)
						g.FillPie(b, pie, start, sweep);
				}
				start += sweep;
			}
			if (hole)
			{
				int hd = d * 45 / 100;
				using (Brush b = new SolidBrush(BackColor))
					g.FillEllipse(b, pie.X + (d - hd) / 2, pie.Y + (d - hd) / 2, hd, hd);
			}

			int y = area.Y;
			int x = area.Right - legendWidth;
			for (int i = 0; i < points.Count; i++)
			{
				using (Brush b = new SolidBrush(Palette[i % Palette.Length]))
					g.FillRectangle(b, x, y + 3, 10, 10);
				string text = points[i].Key + ": " + FormatValue(points[i].Value, total, series);
				using (Brush tb = new SolidBrush(ForeColor))
					g.DrawString(text, Font, tb, x + 14, y);
				y += Font.Height + 4;
			}
		}

		void DrawBars(Graphics g, Rectangle area, List<KeyValuePair<string, double>> points, Series series)
		{
			double max = 0, total = 0;
			foreach (KeyValuePair<string, double> p in points)
			{
				max = Math.Max(max, p.Value);
				total += Math.Max(0, p.Value);
			}
			int labelHeight = Font.Height + 4;
			int plotHeight = area.Height - 2 * labelHeight;
			if (plotHeight < 10)
				return;
			float slot = area.Width / (float)points.Count;
			using (Pen axis = new Pen(Color.Gray))
				g.DrawLine(axis, area.X, area.Y + labelHeight + plotHeight, area.Right, area.Y + labelHeight + plotHeight);
			using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
			using (Brush tb = new SolidBrush(ForeColor))
			{
				for (int i = 0; i < points.Count; i++)
				{
					float h = max > 0 ? (float)(Math.Max(0, points[i].Value) / max * plotHeight) : 0;
					float x = area.X + i * slot + slot * 0.15f;
					float w = slot * 0.7f;
					float top = area.Y + labelHeight + plotHeight - h;
					using (Brush b = new SolidBrush(Palette[i % Palette.Length]))
						g.FillRectangle(b, x, top, Math.Max(1, w), h);
					g.DrawString(FormatValue(points[i].Value, total, series), Font, tb, new RectangleF(area.X + i * slot, top - labelHeight, slot, labelHeight), center);
					g.DrawString(points[i].Key, Font, tb, new RectangleF(area.X + i * slot, area.Y + labelHeight + plotHeight + 2, slot, labelHeight), center);
				}
			}
		}

		static string FormatValue(double value, double total, Series series)
		{
			if (series.PointOptions.ValueNumericOptions.Format == NumericFormat.Percent && total > 0)
				return value.ToString("0.##") + " (" + (value / total).ToString("0.0%") + ")";
			return value.ToString("0.##");
		}
	}
}
