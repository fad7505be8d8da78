using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpressEx.Grids
{
	/// <summary>
	/// The row base class under the name used by the typed grid's callers.
	/// </summary>
	public class GridExData : GMTool.UI.Exui.Grids.GridExData
	{
	}

	/// <summary>
	/// A grid of <typeparamref name="T"/> rows. When its check column is shown, a click on a row flips
	/// the row's check and Ctrl+A checks all rows.
	/// </summary>
	public class GridEx<T> : GMTool.UI.Exui.Grids.GridEx where T : class
	{
		public GridEx()
		{
			View.RowClick += View_RowClick;
			View.KeyDown += View_KeyDown;
		}

		/// <summary>The focused row, or null when the grid is empty.</summary>
		public T GetFocusedData
		{
			get { return View.GetFocusedRow() as T; }
		}

		public void SetDatas(List<T> datas)
		{
			base.SetDatas(datas);
		}

		public List<T> GetAllDatas()
		{
			return GetAllDatas<T>();
		}

		public List<T> GetCheckedDatas()
		{
			return GetCheckedDatas<T>();
		}

		/// <summary>Appends a row to the bound list (a new list if none is bound).</summary>
		public void AddData(T data)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() => AddData(data)));
				return;
			}
			List<T> list = Grid.DataSource as List<T>;
			if (list == null)
			{
				list = GetAllDatas();
				list.Add(data);
				SetDatas(list);
				return;
			}
			list.Add(data);
			RefDatas();
		}

		private void View_RowClick(object sender, RowClickEventArgs e)
		{
			if (CheckColumnVisible)
				RowClick<T>(e);
		}

		private void View_KeyDown(object sender, KeyEventArgs e)
		{
			if (CheckColumnVisible)
				CheckedAll<T>(e, true);
		}
	}
}
