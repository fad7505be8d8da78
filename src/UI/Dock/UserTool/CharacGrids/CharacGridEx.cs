using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.UI;
using GMTool.UI.Exui.Grids;

namespace GMTool.UI.Dock.UserTool.CharacGrids
{
	/// <summary>
	/// The character list of the account screen (and of the clone/backup form): rows of <see cref="CharacAllData"/>
	/// with a check column; in backup mode (<see cref="IsCharacBackups"/>) it also shows <see cref="BackUps_Data"/> rows.
	/// The focused row is <see cref="CheckData"/>, the checked rows are <see cref="GetCheckedCharacs"/>.
	/// </summary>
	public class CharacGridEx : GridEx
	{
		private bool isCharacBackups;

		public CharacGridEx()
		{
			ExStyle = GridCharacStyle.角色列表;
			SetColumns();
			View.RowClick += (s, e) => RowClick<CharacAllData>(e);
			View.KeyDown += (s, e) => CheckedAll<CharacAllData>(e, true);
		}

		public GridCharacStyle ExStyle { get; set; }

		/// <summary>The grid lists backups (and the characters they are made from): the backup date is shown too.</summary>
		public bool IsCharacBackups
		{
			get { return isCharacBackups; }
			set
			{
				isCharacBackups = value;
				SetColumns();
			}
		}

		private void SetColumns()
		{
			View.Columns.Clear();
			AddColumns(
				new GridColumnEx { FieldName = "Checked", Caption = " ", Width = 15, AllowEdit = false },
				new GridColumnEx { FieldName = "Img", Caption = "头像", Width = 30, AllowEdit = false },
				new GridColumnEx { FieldName = "charac_no", Caption = "CID", AllowEdit = false, HAlignment = HorzAlignment.Center },
				new GridColumnEx { FieldName = "charac_name", Caption = "角色名", AllowEdit = false, HAlignment = HorzAlignment.Center },
				new GridColumnEx { FieldName = "lev", Caption = "等级", Width = 50, AllowEdit = false, HAlignment = HorzAlignment.Center },
				new GridColumnEx { FieldName = "JobTypeStr", Caption = "职业", AllowEdit = false, HAlignment = HorzAlignment.Center },
				new GridColumnEx { FieldName = "UID", Caption = "UID", AllowEdit = false, HAlignment = HorzAlignment.Center });
			if (isCharacBackups)
				AddColumns(new GridColumnEx { FieldName = "GridDataTime", Caption = "备份日期", AllowEdit = false, HAlignment = HorzAlignment.Center });
			else
				AddColumns(new GridColumnEx { FieldName = "PayTime", Caption = "最后登录", AllowEdit = false, HAlignment = HorzAlignment.Center });
		}

		/// <summary>The focused character, or null.</summary>
		internal CharacAllData CheckData
		{
			get { return View.GetFocusedRow() as CharacAllData; }
		}

		/// <summary>The focused backup row (backup mode), or null.</summary>
		public BackUps_Data BackupsCheckData
		{
			get { return View.GetFocusedRow() as BackUps_Data; }
		}

		/// <summary>The bound list itself (rows added to it show after <see cref="RefreshGrid"/>); a new empty list when none is bound.</summary>
		internal List<CharacAllData> AllDatas
		{
			get { return GetAllDatas<CharacAllData>(); }
		}

		/// <summary>The checked characters; with <paramref name="skipDeleted"/> only those not deleted.</summary>
		internal List<CharacAllData> GetCheckedCharacs(bool skipDeleted)
		{
			List<CharacAllData> list = GetCheckedDatas<CharacAllData>();
			if (skipDeleted)
				list.RemoveAll(a => a.delete_flag);
			return list;
		}

		/// <summary>Binds the list (null clears the grid).</summary>
		internal void SetData(List<CharacAllData> datas)
		{
			SetDatas(datas);
		}

		/// <summary>Repaints the rows after the bound list changed.</summary>
		public void RefreshGrid()
		{
			RefDatas();
		}

		public void CheckAlLGrid()
		{
			CheckAllDatas();
		}

		public void DelCheckGrid()
		{
			DeleteCheckRow();
		}

		/// <summary>Removes the focused row from the bound list.</summary>
		public void DeleteFocusRow()
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(DeleteFocusRow));
				return;
			}
			object row = View.GetFocusedRow();
			System.Collections.IList list = Grid.DataSource as System.Collections.IList;
			if (row == null || list == null || list.IsFixedSize || list.IsReadOnly)
				return;
			list.Remove(row);
			RefDatas();
		}
	}
}
