// Stand-in for DevExpress XtraGrid (GridControl, GridView, GridColumn) on a virtual-mode DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class ViewRepositoryCollection : List<BaseView>
	{
	}

	// Shows the list in DataSource through its main view. Rows are read from the list on demand.
	public class GridControl : UserControl, ISupportInitialize
	{
		BaseView mainView;
		object dataSource;

		public GridControl()
		{
			Table = new DataGridView
			{
				Dock = DockStyle.Fill,
				VirtualMode = true,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AllowUserToResizeRows = false,
				AllowUserToOrderColumns = false,
				AutoGenerateColumns = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				MultiSelect = false,
				RowHeadersVisible = false,
				BackgroundColor = SystemColors.Window,
				BorderStyle = BorderStyle.None,
				EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
			};
			Table.RowTemplate.Height = 22;
			Table.MouseUp += (s, e) => OnMouseUp(e);
			Table.MouseDown += (s, e) => OnMouseDown(e);
			Controls.Add(Table);
			ViewCollection = new ViewRepositoryCollection();
		}

		// The DataGridView that draws the rows.
		internal DataGridView Table { get; private set; }

		public ViewRepositoryCollection ViewCollection { get; private set; }

		public BaseView MainView
		{
			get
			{
				if (mainView == null)
					MainView = new GridView();
				return mainView;
			}
			set
			{
				mainView = value;
				if (value != null && value.GridControl != this)
					value.GridControl = this;
			}
		}

		public object DataSource
		{
			get { return dataSource; }
			set
			{
				Ui.Run(this, () =>
				{
					dataSource = value;
					MainView.DataChanged(true);
				});
			}
		}

		public void RefreshDataSource()
		{
			MainView.RefreshData();
		}

		/// <summary>
		/// BeginInit and EndInit do nothing here, so each setting reaches the table at once; the
		/// DevExpress grid holds back layout updates until EndInit.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		internal event EventHandler Changed;
		bool allowEdit = true;
		bool allowFocus = true;

		public bool AllowEdit
		{
			get { return allowEdit; }
			set { allowEdit = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		public bool AllowFocus
		{
			get { return allowFocus; }
			set { allowFocus = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		/// <summary>
		/// ReadOnly, AllowSort and AllowFocus have no effect here, because ApplyColumn reads only
		/// AllowEdit and every column is NotSortable. In DevExpress, ReadOnly blocks cell editing,
		/// AllowSort controls sorting from the header, and AllowFocus controls whether cells of the
		/// column can take focus.
		/// </summary>
		public bool ReadOnly { get; set; }
		public bool AllowSort { get; set; }
	}

	public class GridColumn : Component
	{
		string fieldName;
		string caption;
		bool visible;
		int visibleIndex = -1;
		int width;

		public GridColumn()
		{
			OptionsColumn = new OptionsColumn();
			OptionsColumn.Changed += (s, e) => OnChanged();
			AppearanceCell = new AppearanceObject();
			AppearanceHeader = new AppearanceObject();
		}

		internal ColumnView View { get; set; }

		public string Name { get; set; }
		public object Tag { get; set; }
		public OptionsColumn OptionsColumn { get; private set; }
		public AppearanceObject AppearanceCell { get; private set; }
		public AppearanceObject AppearanceHeader { get; private set; }

		public string FieldName
		{
			get { return fieldName ?? string.Empty; }
			set { fieldName = value; OnChanged(); }
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; OnChanged(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; OnChanged(); }
		}

		public int VisibleIndex
		{
			get { return visibleIndex; }
			set
			{
				visibleIndex = value;
				visible = value >= 0;
				OnChanged();
			}
		}

		public int Width
		{
			get { return width; }
			set { width = value; OnChanged(); }
		}

		public string GetCaption()
		{
			return string.IsNullOrEmpty(caption) ? FieldName : caption;
		}

		protected void OnChanged()
		{
			if (View != null)
				View.ColumnChanged(this);
		}
	}

	public class GridColumnCollection : Collection<GridColumn>
	{
		readonly ColumnView view;

		internal GridColumnCollection(ColumnView view)
		{
			this.view = view;
		}

		public GridColumn this[string fieldName]
		{
			get
			{
				foreach (GridColumn column in this)
				{
					if (column.FieldName == fieldName)
						return column;
				}
				return null;
			}
		}

		public void AddRange(GridColumn[] columns)
		{
			foreach (GridColumn column in columns)
				Items.Add(Attach(column));
			view.ColumnsChanged();
		}

		public GridColumn AddField(string fieldName)
		{
			GridColumn column = new GridColumn { FieldName = fieldName, Visible = true };
			Add(column);
			return column;
		}

		GridColumn Attach(GridColumn column)
		{
			column.View = view;
			return column;
		}

		protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, Attach(item)); view.ColumnsChanged(); }
		protected override void SetItem(int index, GridColumn item) { base.SetItem(index, Attach(item)); view.ColumnsChanged(); }
		protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.ColumnsChanged(); }
		protected override void ClearItems() { foreach (GridColumn c in this) c.View = null; base.ClearItems(); view.ColumnsChanged(); }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
		{
			PrevFocusedRowHandle = prevFocusedRowHandle;
			FocusedRowHandle = focusedRowHandle;
		}

		public int PrevFocusedRowHandle { get; private set; }
		public int FocusedRowHandle { get; private set; }
	}

	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class BaseView : Component, ISupportInitialize
	{
		GridControl grid;

		public string Name { get; set; }

		public event EventHandler DoubleClick;
		public event MouseEventHandler MouseUp;
		public event MouseEventHandler MouseDown;
		public event KeyEventHandler KeyDown;

		public GridControl GridControl
		{
			get { return grid; }
			set
			{
				if (grid == value)
					return;
				grid = value;
				if (grid != null)
				{
					if (grid.MainView != this)
						grid.MainView = this;
					Attach(grid.Table);
				}
			}
		}

		internal virtual void Attach(DataGridView table)
		{
			table.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
			table.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
			table.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
		}

		protected void OnDoubleClick()
		{
			DoubleClick?.Invoke(this, EventArgs.Empty);
		}

		// The data source or its content changed; rebuildRows also resets the row position.
		internal virtual void DataChanged(bool newSource)
		{
		}

		public virtual void RefreshData()
		{
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	// Rows and columns over an IList; the DataGridView asks for each cell value when it paints.
	public class ColumnView : BaseView
	{
		IList list;
		PropertyDescriptorCollection properties;
		/// <summary>
		/// Here -1 means that no row has focus, so the value is -1 while the list is empty or
		/// missing; DevExpress uses GridControl.InvalidRowHandle for that case.
		/// </summary>
		int focusedRow = -1;
		int updating;

		public ColumnView()
		{
			Columns = new GridColumnCollection(this);
		}

		public GridColumnCollection Columns { get; private set; }

		public event FocusedRowChangedEventHandler FocusedRowChanged;

		internal DataGridView Table
		{
			get { return GridControl == null ? null : GridControl.Table; }
		}

		public int RowCount
		{
			get { return list == null ? 0 : list.Count; }
		}

		public int FocusedRowHandle
		{
			get { return focusedRow; }
			set { SetFocusedRow(value, true); }
		}

		public object GetRow(int rowHandle)
		{
			return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
		}

		public object GetFocusedRow()
		{
			return GetRow(focusedRow);
		}

		internal IList List
		{
			get { return list; }
		}

		internal PropertyDescriptor Property(string fieldName)
		{
			return properties == null || string.IsNullOrEmpty(fieldName) ? null : properties.Find(fieldName, false);
		}

		internal override void Attach(DataGridView table)
		{
			base.Attach(table);
			table.CellValueNeeded += Table_CellValueNeeded;
			table.CellValuePushed += Table_CellValuePushed;
			table.CurrentCellChanged += (s, e) =>
			{
				if (updating == 0 && table.CurrentCell != null)
					SetFocusedRow(table.CurrentCell.RowIndex, false);
			};
			table.CurrentCellDirtyStateChanged += (s, e) =>
			{
				if (table.IsCurrentCellDirty && table.CurrentCell is DataGridViewCheckBoxCell)
					table.CommitEdit(DataGridViewDataErrorContexts.Commit);
			};
			table.CellMouseDown += (s, e) =>
			{
				// A right click moves the focus too, so a context menu acts on the row under the mouse.
				if (e.RowIndex >= 0 && e.Button == MouseButtons.Right && e.RowIndex < table.RowCount)
				{
					int col = e.ColumnIndex >= 0 ? e.ColumnIndex : FirstVisibleColumn(table);
					if (col >= 0)
						table.CurrentCell = table.Rows[e.RowIndex].Cells[col];
				}
			};
			table.DataError += (s, e) => { e.ThrowException = false; };
			if (Columns.Count > 0)
			{
				BuildTableColumns();
				SyncRows(true);
			}
		}

		static int FirstVisibleColumn(DataGridView table)
		{
			foreach (DataGridViewColumn c in table.Columns)
			{
				if (c.Visible)
					return c.Index;
			}
			return -1;
		}

		void Table_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			object row = GetRow(e.RowIndex);
			GridColumn column = ColumnAt(e.ColumnIndex);
			PropertyDescriptor p = column == null ? null : Property(column.FieldName);
			if (row == null || p == null)
				return;
			try
			{
				e.Value = p.GetValue(row);
				// A missing image paints as nothing, not as the grid's red-cross error image.
				if (e.Value == null && Table.Columns[e.ColumnIndex] is DataGridViewImageColumn)
					e.Value = NoImage;
			}
			catch (Exception)
			{
				e.Value = null;
			}
		}

		static readonly Image NoImage = new Bitmap(1, 1);

		void Table_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			object row = GetRow(e.RowIndex);
			GridColumn column = ColumnAt(e.ColumnIndex);
			PropertyDescriptor p = column == null ? null : Property(column.FieldName);
			if (row == null || p == null || p.IsReadOnly)
				return;
			try
			{
				object value = e.Value;
				if (value != null && !p.PropertyType.IsInstanceOfType(value))
				{
					TypeConverter converter = p.Converter;
					value = converter != null && converter.CanConvertFrom(value.GetType())
						? converter.ConvertFrom(value)
						: Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
				}
				p.SetValue(row, value);
			}
			catch (Exception)
			{
				// A value that does not convert is dropped, like an invalid cell edit.
			}
		}

		internal GridColumn ColumnAt(int index)
		{
			DataGridView table = Table;
			if (table == null || index < 0 || index >= table.Columns.Count)
				return null;
			return table.Columns[index].Tag as GridColumn;
		}

		void SetFocusedRow(int row, bool moveCell)
		{
			if (list == null || list.Count == 0)
				row = -1;
			else if (row >= list.Count)
				row = list.Count - 1;
			if (moveCell && row >= 0 && Table != null && Table.RowCount > row)
			{
				int col = Table.CurrentCell != null ? Table.CurrentCell.ColumnIndex : FirstVisibleColumn(Table);
				if (col >= 0 && Table.Columns[col].Visible)
				{
					updating++;
					try
					{
						Table.CurrentCell = Table.Rows[row].Cells[col];
					}
					catch (Exception)
					{
					}
					finally
					{
						updating--;
					}
				}
			}
			if (row == focusedRow)
				return;
			int prev = focusedRow;
			focusedRow = row;
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, row));
		}

		internal override void DataChanged(bool newSource)
		{
			if (GridControl == null)
				return;
			object source = GridControl.DataSource;
			IListSource listSource = source as IListSource;
			IList newList = listSource != null ? listSource.GetList() : source as IList;
			if (source != null && newList == null && source is IEnumerable && !(source is string))
			{
				ArrayList copy = new ArrayList();
				foreach (object o in (IEnumerable)source)
					copy.Add(o);
				newList = copy;
			}
			bool typeChanged = newSource && !SameShape(newList);
			list = newList;
			properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
			if (newSource && Columns.Count == 0 && properties != null)
				PopulateColumns();
			if (typeChanged)
				BuildTableColumns();
			SyncRows(newSource);
		}

		bool SameShape(IList newList)
		{
			if (list == null || newList == null)
				return false;
			return ListBindingHelper.GetListItemType(list) == ListBindingHelper.GetListItemType(newList);
		}

		// Adds a visible column for every public property, as the grid does for a view without columns.
		public void PopulateColumns()
		{
			if (properties == null)
				return;
			updating++;
			try
			{
				List<GridColumn> added = new List<GridColumn>();
				foreach (PropertyDescriptor p in properties)
				{
					if (!p.IsBrowsable)
						continue;
					added.Add(new GridColumn { FieldName = p.Name, Caption = CaptionOf(p), Visible = true });
				}
				Columns.AddRange(added.ToArray());
			}
			finally
			{
				updating--;
			}
		}

		public override void RefreshData()
		{
			if (GridControl == null)
				return;
			Ui.Run(GridControl, () => DataChanged(false));
		}

		// Sets the row count from the list and repaints, keeping the focused row where possible.
		void SyncRows(bool reset)
		{
			DataGridView table = Table;
			if (table == null)
				return;
			int count = list == null ? 0 : list.Count;
			int keep = reset ? 0 : focusedRow;
			updating++;
			try
			{
				if (table.IsCurrentCellInEditMode)
					table.CancelEdit();
				if (table.Columns.Count == 0)
					count = 0;
				if (table.RowCount != count)
				{
					if (count < table.RowCount)
						table.CurrentCell = null;
					table.RowCount = count;
				}
				table.Invalidate();
			}
			finally
			{
				updating--;
			}
			if (count == 0)
			{
				SetFocusedRow(-1, false);
			}
			else
			{
				if (keep < 0)
					keep = 0;
				if (reset)
					focusedRow = -1;
				SetFocusedRow(Math.Min(keep, count - 1), true);
			}
		}

		internal void ColumnsChanged()
		{
			if (updating > 0 || Table == null)
				return;
			Ui.Run(GridControl, () =>
			{
				BuildTableColumns();
				SyncRows(false);
			});
		}

		internal void ColumnChanged(GridColumn column)
		{
			DataGridView table = Table;
			if (updating > 0 || table == null)
				return;
			Ui.Run(GridControl, () =>
			{
				foreach (DataGridViewColumn c in table.Columns)
				{
					if (c.Tag == column)
					{
						ApplyColumn(c, column);
						return;
					}
				}
				BuildTableColumns();
				SyncRows(false);
			});
		}

		protected virtual bool Editable
		{
			get { return true; }
		}

		// Recreates the DataGridView columns from Columns, in VisibleIndex order.
		internal void BuildTableColumns()
		{
			DataGridView table = Table;
			if (table == null)
				return;
			updating++;
			try
			{
				table.CurrentCell = null;
				table.RowCount = 0;
				table.Columns.Clear();
				List<GridColumn> ordered = new List<GridColumn>(Columns);
				List<GridColumn> original = new List<GridColumn>(Columns);
				ordered.Sort((a, b) =>
				{
					int ia = a.VisibleIndex >= 0 ? a.VisibleIndex : int.MaxValue;
					int ib = b.VisibleIndex >= 0 ? b.VisibleIndex : int.MaxValue;
					return ia != ib ? ia.CompareTo(ib) : original.IndexOf(a).CompareTo(original.IndexOf(b));
				});
				foreach (GridColumn column in ordered)
				{
					PropertyDescriptor p = Property(column.FieldName);
					Type type = p == null ? typeof(string) : Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
					DataGridViewColumn c;
					if (type == typeof(bool))
						c = new DataGridViewCheckBoxColumn();
					else if (typeof(Image).IsAssignableFrom(type))
						c = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
					else
						c = new DataGridViewTextBoxColumn();
					c.Tag = column;
					c.Name = column.FieldName;
					// Every column is NotSortable here, so a header click never sorts; the
					// DevExpress grid sorts on a header click unless sorting is turned off in its
					// options.
					c.SortMode = DataGridViewColumnSortMode.NotSortable;
					c.ValueType = type;
					table.Columns.Add(c);
					ApplyColumn(c, column);
				}
			}
			finally
			{
				updating--;
			}
		}

		// The caption of a field: [Display(Name = ...)] if present, else [DisplayName] or the name.
		internal static string CaptionOf(PropertyDescriptor p)
		{
			foreach (Attribute a in p.Attributes)
			{
				if (a.GetType().Name != "DisplayAttribute")
					continue;
				try
				{
					object name = a.GetType().GetMethod("GetName").Invoke(a, null);
					if (name is string && ((string)name).Length > 0)
						return (string)name;
				}
				catch (Exception)
				{
				}
			}
			return p.DisplayName;
		}

		void ApplyColumn(DataGridViewColumn c, GridColumn column)
		{
			PropertyDescriptor p = Property(column.FieldName);
			string caption = column.Caption;
			if (string.IsNullOrEmpty(caption))
				caption = p != null ? CaptionOf(p) : column.FieldName;
			// A column on the Checked field with no caption of its own gets an empty header here;
			// DevExpress would show the field's caption.
			if (column.FieldName == "Checked" && string.IsNullOrEmpty(column.Caption))
				caption = string.Empty;
			c.HeaderText = caption;
			c.Visible = column.Visible;
			c.ReadOnly = !Editable || !column.OptionsColumn.AllowEdit || p == null || p.IsReadOnly;
			bool narrow = column.Width > 0 && column.Width <= 30;
			if (narrow || c is DataGridViewCheckBoxColumn && column.Width <= 0)
			{
				c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				c.Width = Math.Max(column.Width, 28);
			}
			else
			{
				c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				c.MinimumWidth = 20;
				c.FillWeight = column.Width > 0 ? column.Width : 100;
			}
			DataGridViewContentAlignment align = DataGridViewContentAlignment.MiddleLeft;
			if (column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Center)
				align = DataGridViewContentAlignment.MiddleCenter;
			else if (column.AppearanceCell.TextOptions.HAlignment == HorzAlignment.Far)
				align = DataGridViewContentAlignment.MiddleRight;
			if (!(c is DataGridViewCheckBoxColumn) && !(c is DataGridViewImageColumn))
				c.DefaultCellStyle.Alignment = align;
			c.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public class RowClickEventArgs : MouseEventArgs
	{
		public RowClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column)
			: base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			RowHandle = rowHandle;
			Column = column;
		}

		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		/// <summary>
		/// Nothing reads Handled after RowClick is raised, so setting it has no effect here; in
		/// DevExpress it stops the grid's default handling of the click.
		/// </summary>
		public bool Handled { get; set; }
	}

	public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

	public class GridOptionsView
	{
		internal event EventHandler Changed;
		bool showColumnHeaders = true;
		bool showIndicator;

		/// <summary>
		/// ShowGroupPanel, ShowAutoFilterRow and ColumnAutoWidth are only stored here and change
		/// nothing on screen. ShowGroupPanel and ShowIndicator start as false here, while in the
		/// DevExpress GridView both are true by default.
		/// </summary>
		public bool ShowGroupPanel { get; set; }
		public bool ShowAutoFilterRow { get; set; }
		public bool ColumnAutoWidth { get; set; } = true;

		public bool ShowColumnHeaders
		{
			get { return showColumnHeaders; }
			set { showColumnHeaders = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		public bool ShowIndicator
		{
			get { return showIndicator; }
			set { showIndicator = value; Changed?.Invoke(this, EventArgs.Empty); }
		}
	}

	public class GridOptionsCustomization
	{
		public bool AllowSort { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowColumnMoving { get; set; } = true;
	}

	public class GridOptionsBehavior
	{
		internal event EventHandler Changed;
		bool editable = true;

		public bool Editable
		{
			get { return editable; }
			set { editable = value; Changed?.Invoke(this, EventArgs.Empty); }
		}
	}

	public class GridOptionsSelection
	{
		/// <summary>
		/// This setting is only stored: the table always allows a single selected row. In
		/// DevExpress, MultiSelect lets the user select several rows.
		/// </summary>
		public bool MultiSelect { get; set; }
	}

	public class GridOptionsFind
	{
		/// <summary>
		/// The find panel is never shown here, whatever this value is.
		/// </summary>
		public bool AlwaysVisible { get; set; }
	}

	public class GridView : ColumnView
	{
		public GridView()
		{
			OptionsView = new GridOptionsView();
			OptionsView.Changed += (s, e) => ApplyOptions();
			OptionsCustomization = new GridOptionsCustomization();
			OptionsBehavior = new GridOptionsBehavior();
			OptionsBehavior.Changed += (s, e) => ColumnsChanged();
			OptionsSelection = new GridOptionsSelection();
			OptionsFind = new GridOptionsFind();
		}

		public GridView(GridControl grid) : this()
		{
			GridControl = grid;
		}

		public GridOptionsView OptionsView { get; private set; }
		public GridOptionsCustomization OptionsCustomization { get; private set; }
		public GridOptionsBehavior OptionsBehavior { get; private set; }
		public GridOptionsSelection OptionsSelection { get; private set; }
		public GridOptionsFind OptionsFind { get; private set; }

		public event RowClickEventHandler RowClick;

		protected override bool Editable
		{
			get { return OptionsBehavior.Editable; }
		}

		internal override void Attach(DataGridView table)
		{
			base.Attach(table);
			table.CellMouseClick += (s, e) =>
			{
				if (e.RowIndex >= 0 && e.RowIndex < RowCount)
				{
					MouseEventArgs m = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
					RowClick?.Invoke(this, new RowClickEventArgs(m, e.RowIndex, ColumnAt(e.ColumnIndex)));
				}
			};
			table.DoubleClick += (s, e) =>
			{
				Point p = table.PointToClient(Control.MousePosition);
				DataGridView.HitTestInfo hit = table.HitTest(p.X, p.Y);
				// DoubleClick is raised here only when the double-click lands on a row; the
				// DevExpress view raises it for a double-click anywhere in the view, and handlers
				// test the hit position themselves.
				if (hit.RowIndex >= 0)
					OnDoubleClick();
			};
			ApplyOptions();
		}

		void ApplyOptions()
		{
			DataGridView table = Table;
			if (table == null)
				return;
			table.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
			table.RowHeadersVisible = OptionsView.ShowIndicator;
		}
	}
}
