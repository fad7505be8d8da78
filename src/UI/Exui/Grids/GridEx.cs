using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace GMTool.UI.Exui.Grids
{
	/// <summary>
	/// A grid over a list of rows that carry a bool <c>Checked</c> property (usually <see cref="GridExData"/>).
	/// The checked rows are the selection the tools act on; the focused row is the one under the cursor.
	/// The typed version is <c>DevExpressEx.Grids.GridEx&lt;T&gt;</c>.
	/// </summary>
	public class GridEx : XtraUserControl
	{
		private PopupMenu popupMenu;

		public GridEx()
		{
			Grid = new GridControl { Dock = DockStyle.Fill };
			View = new GridView();
			Grid.MainView = View;
			Grid.ViewCollection.Add(View);
			View.OptionsView.ShowGroupPanel = false;
			View.MouseUp += View_MouseUp;
			Controls.Add(Grid);
		}

		public GridControl Grid { get; private set; }

		public GridView View { get; private set; }

		/// <summary>The menu shown on a right click over the grid.</summary>
		public PopupMenu PoupMenuEx
		{
			get { return popupMenu; }
			set { popupMenu = value; }
		}

		public bool ShowColumnHeaders
		{
			get { return View.OptionsView.ShowColumnHeaders; }
			set { View.OptionsView.ShowColumnHeaders = value; }
		}

		/// <summary>Kept for the callers; the grid has no search panel.</summary>
		public bool ShowSearchPanel { get; set; }

		/// <summary>Several rows may be checked (the check column is the selection).</summary>
		public bool ExMultipleChoice { get; set; }

		public int RowCount
		{
			get { return View.RowCount; }
		}

		public int CheckedRowCount
		{
			get
			{
				int count = 0;
				foreach (object row in Rows())
				{
					if (IsChecked(row))
						count++;
				}
				return count;
			}
		}

		public void SetDatas(object datas)
		{
			if (InvokeRequired)
			{
				Invoke(new Action(() => SetDatas(datas)));
				return;
			}
			Grid.DataSource = datas;
		}

		public void AddColumns(params GridColumn[] columns)
		{
			View.Columns.AddRange(columns);
		}

		/// <summary>
		/// Shows the given fields (field name → caption; a null caption keeps the field's own name).
		/// Without <paramref name="isMerge"/> the columns are replaced by these; with it, existing columns are
		/// kept and, when <paramref name="isOnly"/> is set, the fields not listed are hidden.
		/// <paramref name="isAutoWidth"/> lets the columns share the grid width.
		/// </summary>
		public void SetColumnsVis(Dictionary<string, string> columns, bool isOnly = true, bool isMerge = false, bool isAutoWidth = true)
		{
			if (InvokeRequired)
			{
				Invoke(new Action(() => SetColumnsVis(columns, isOnly, isMerge, isAutoWidth)));
				return;
			}
			if (!isMerge)
			{
				List<GridColumn> list = new List<GridColumn>();
				foreach (KeyValuePair<string, string> pair in columns)
					list.Add(NewColumn(pair.Key, pair.Value));
				View.Columns.Clear();
				View.Columns.AddRange(list.ToArray());
				return;
			}
			foreach (GridColumn column in View.Columns)
			{
				if (columns.TryGetValue(column.FieldName, out string caption))
				{
					if (caption != null)
						column.Caption = caption;
					column.Visible = true;
				}
				else if (isOnly)
				{
					column.Visible = false;
				}
			}
			foreach (KeyValuePair<string, string> pair in columns)
			{
				if (View.Columns[pair.Key] == null)
					View.Columns.Add(NewColumn(pair.Key, pair.Value));
			}
		}

		private static GridColumn NewColumn(string field, string caption)
		{
			GridColumnEx column = new GridColumnEx
			{
				FieldName = field,
				Caption = caption,
				AllowEdit = false,
				HAlignment = DevExpress.Utils.HorzAlignment.Center
			};
			if (field == "Checked")
				column.Width = 15;
			return column;
		}

		/// <summary>Switches all columns between read-only and editable.</summary>
		public void SetEditModel(bool edit)
		{
			foreach (GridColumn column in View.Columns)
				column.OptionsColumn.AllowEdit = edit;
		}

		/// <summary>Repaints the rows after the list or its items were changed in place.</summary>
		public void RefDatas()
		{
			View.RefreshData();
		}

		public object GetFocusedRow()
		{
			return View.GetFocusedRow();
		}

		public List<T> GetAllDatas<T>()
		{
			if (Grid.DataSource is List<T> own)
				return own;
			List<T> list = new List<T>();
			foreach (object row in Rows())
			{
				if (row is T t)
					list.Add(t);
			}
			return list;
		}

		public List<T> GetCheckedDatas<T>()
		{
			List<T> list = new List<T>();
			foreach (object row in Rows())
			{
				if (row is T t && IsChecked(row))
					list.Add(t);
			}
			return list;
		}

		/// <summary>Checks every row.</summary>
		public void CheckAllDatas()
		{
			SetAllChecked(true);
		}

		/// <summary>Ctrl+A: checks all rows with <paramref name="isChecked"/>; pressed again, it clears them.</summary>
		public void CheckedAll<T>(KeyEventArgs e, bool isChecked)
		{
			if (e == null || !e.Control || e.KeyCode != Keys.A)
				return;
			bool all = true;
			foreach (object row in Rows())
			{
				if (row is T && IsChecked(row) != isChecked)
				{
					all = false;
					break;
				}
			}
			SetAllChecked(all ? !isChecked : isChecked);
			e.Handled = true;
		}

		/// <summary>A left click on a row flips its check.</summary>
		public void RowClick<T>(RowClickEventArgs e)
		{
			if (e == null || e.Button != MouseButtons.Left)
				return;
			// An editable check cell is flipped by the grid itself.
			if (e.Column != null && e.Column.FieldName == "Checked" && e.Column.OptionsColumn.AllowEdit && View.OptionsBehavior.Editable)
				return;
			object row = View.GetRow(e.RowHandle);
			if (row is T)
			{
				SetChecked(row, !IsChecked(row));
				RefDatas();
			}
		}

		public void DeleteCheckRow<T>()
		{
			DeleteCheckRow();
		}

		/// <summary>Removes the checked rows from the bound list.</summary>
		public void DeleteCheckRow()
		{
			if (InvokeRequired)
			{
				Invoke(new Action(DeleteCheckRow));
				return;
			}
			IList list = BoundList();
			if (list == null || list.IsFixedSize || list.IsReadOnly)
				return;
			for (int i = list.Count - 1; i >= 0; i--)
			{
				if (IsChecked(list[i]))
					list.RemoveAt(i);
			}
			RefDatas();
		}

		protected IEnumerable<object> Rows()
		{
			int count = View.RowCount;
			for (int i = 0; i < count; i++)
				yield return View.GetRow(i);
		}

		private IList BoundList()
		{
			object source = Grid.DataSource;
			if (source is IListSource listSource)
				return listSource.GetList();
			return source as IList;
		}

		protected void SetAllChecked(bool value)
		{
			foreach (object row in Rows())
				SetChecked(row, value);
			RefDatas();
		}

		protected bool CheckColumnVisible
		{
			get
			{
				GridColumn column = View.Columns["Checked"];
				return column != null && column.Visible;
			}
		}

		protected static bool IsChecked(object row)
		{
			if (row is GridExData data)
				return data.Checked;
			PropertyInfo p = CheckedProperty(row);
			return p != null && (bool)p.GetValue(row, null);
		}

		protected static void SetChecked(object row, bool value)
		{
			if (row is GridExData data)
			{
				data.Checked = value;
				return;
			}
			PropertyInfo p = CheckedProperty(row);
			if (p != null && p.CanWrite)
				p.SetValue(row, value, null);
		}

		private static PropertyInfo CheckedProperty(object row)
		{
			if (row == null)
				return null;
			PropertyInfo p = row.GetType().GetProperty("Checked", BindingFlags.Public | BindingFlags.Instance);
			return p != null && p.PropertyType == typeof(bool) ? p : null;
		}

		private void View_MouseUp(object sender, MouseEventArgs e)
		{
			if (popupMenu != null && e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None)
				popupMenu.ShowPopup(Cursor.Position);
		}
	}
}
