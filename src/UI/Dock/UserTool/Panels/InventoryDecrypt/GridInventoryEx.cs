/*
 * A DevExpress user control that shows a list of ItemData rows in a grid with fixed, non-sortable
 * columns. A right-click with no modifier keys opens a popup menu that clears either the focused
 * row or every row on the page. Clearing a row replaces its Datas with a zeroed array of the same
 * length and then refreshes the view. GoInEditPattern switches editing for all columns, and
 * GetButtonStateStr builds a status line whose note depends on GridStyles.
 */
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Data;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Enums;
using GMTool.UI.Exui.Grids;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt
{
	public class GridInventoryEx : XtraUserControl
	{
		/// <summary>
		/// Read only by GetButtonStateStr, where it picks which note is appended to the status
		/// text.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GridStyle gridStyle;

        #region UI调整

        private IContainer components;

		private GridEx Gridex1;

		private BarManager barManager1;

		private BarDockControl barDockControl1;

		private BarDockControl barDockControl2;

		private BarDockControl barDockControl3;

		private BarDockControl barDockControl4;

		private BarButtonItem BarClearRow;

		private BarButtonItem BarClearPage;

		private RepositoryItemTextEdit repositoryItemTextEdit1;

		private Bar bar2;

		private Bar bar4;

		private PopupMenu popupMenu1;



        #endregion

        public GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Enums.GridStyle GridStyles
		{
			get
			{
				return this.gridStyle;
			}
			set
			{
				this.gridStyle = value;
			}
		}

		/// <summary>
		/// InitializeComponent must run first because it creates Gridex1 and the bar items. The
		/// columns and event handlers are attached to those objects afterwards.
		/// </summary>
		public GridInventoryEx()
		{
			this.components = null;
			this.InitializeComponent();
			this.Gridex1.ShowColumnHeaders = true;
			this.Gridex1.ShowSearchPanel = false;
			this.Gridex1.View.OptionsCustomization.AllowSort = false;
			// Each column is a GridColumnEx that starts as read-only, centred and captioned. The
			// array is passed to AddColumns as a GridColumn array.
			GridColumn[] columns = new GridColumnEx[]
			{
				new GridColumnEx
				{
					FieldName = "ItemTypeGrid",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "物品类型",
					Width = 100
				},
				new GridColumnEx
				{
					FieldName = "ItemName",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "物品名称",
					Visible = true,
					Width = 200
				},
				new GridColumnEx
				{
					FieldName = "ItemCode",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "代码",
					Visible = true,
					Width = 100
				},
				new GridColumnEx
				{
					FieldName = "ItemNum",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "数量",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "Upgrade",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "强化",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "Amplify_option_Style",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "红字类型",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "seperate_upgrade",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "锻造",
					Visible = true
				}
			};
			this.Gridex1.AddColumns(columns);
			this.BarClearRow.ItemClick += this.BarClearRow_ItemClick;
			this.BarClearPage.ItemClick += this.BarClearPage_ItemClick;
			this.Gridex1.View.MouseUp += new MouseEventHandler(this.GridView_MouseUp);
		}

		/// <summary>
		/// The check for no modifier keys means right-clicks with Ctrl, Shift or Alt held do not
		/// open the menu. Cursor.Position is already in screen coordinates, which ShowPopup
		/// expects.
		/// </summary>
		private void GridView_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None)
			{
				Point point = new Point(Cursor.Position.X, Cursor.Position.Y);
				this.popupMenu1.ShowPopup(point);
			}
		}

		/// <summary>
		/// If GetAllDatas returns null, nothing is cleared and the view is not refreshed.
		/// </summary>
		private void BarClearPage_ItemClick(object sender, ItemClickEventArgs e)
		{
			List<ItemData> allDatas = this.Gridex1.GetAllDatas<ItemData>();
			if (allDatas != null)
			{
				foreach (ItemData current in allDatas)
				{
					// Each row keeps its byte length, but every byte becomes zero.
					current.Datas = new byte[current.Datas.Length];
				}
				// The view is refreshed once after the loop, so the grid re-reads every row.
				this.Gridex1.View.RefreshData();
			}
		}

		private void BarClearRow_ItemClick(object sender, ItemClickEventArgs e)
		{
			// If no row has focus, a message is shown and nothing changes.
			ItemData itemData = (ItemData)this.Gridex1.View.GetFocusedRow();
			if (itemData == null)
			{
                AppCore.ShowMsg("", true, null);
				return;
			}
			itemData.Datas = new byte[itemData.Datas.Length];
			this.Gridex1.View.RefreshData();
		}

		public GridEx Grid
		{
			get
			{
				return this.Gridex1;
			}
		}

        private void Gridex1_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Passing true makes every column currently in the view editable and focusable, which
        /// overrides the read-only setting from the constructor. Passing false locks them again.
        /// </summary>
        public void GoInEditPattern(bool edit)
		{
			int count = this.Gridex1.View.Columns.Count;
			for (int i = 0; i < count; i++)
			{
				this.Gridex1.View.Columns[i].OptionsColumn.AllowEdit = edit;
				this.Gridex1.View.Columns[i].OptionsColumn.AllowFocus = edit;
			}
		}

		/// <summary>
		/// Returns null when there is no data and "err:" plus the message when an exception is
		/// thrown.
		/// </summary>
		public string GetButtonStateStr()
		{
			string result;
			try
			{
				List<ItemData> allDatas = this.Grid.GetAllDatas<ItemData>();
				if (allDatas == null)
				{
					result = null;
				}
				else
				{
					// A row counts as an item only when ItemTypeGrid is non-zero. For example, 5
					// such rows out of 48 give "本页物品数：5/48".
					List<ItemData> list = allDatas.FindAll((ItemData a) => a.ItemTypeGrid != 0);
					string text = string.Format("本页物品数：{0}/{1}", list == null ? 0 : list.Count, allDatas.Count);
					switch (this.GridStyles)
					{
					case GridStyle.快捷栏:
					case GridStyle.装备:
						text += " | 注：物品类型=装备时，数量代表[品级]";
						break;
					case GridStyle.已穿戴:
						text += " | 注：物品类型=装备时，数量代表[品级] 最下面两个栏位是[左右槽]";
						break;
					case GridStyle.宠物装备:
						text += " | 注：前3行=已穿戴的宠物装备，后面的都是在背包的。物品类型=装备时，数量代表[品级]";
						break;
					// These styles get only the count, with no note.
					case GridStyle.消耗品:
					case GridStyle.材料:
					case GridStyle.副职业:
					case GridStyle.任务:
						break;
					default:
						text += " | 注：物品类型=装备时，数量代表[品级]";
						break;
					}
					result = text;
				}
			}
			catch (Exception ex)
			{
				result = "err:" + ex.Message;
			}
			return result;
		}

		/// <summary>
		/// components owns barManager1 and popupMenu1, because both were constructed with it, so
		/// disposing the container disposes them as well.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
                this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The BeginInit and EndInit calls, together with SuspendLayout and ResumeLayout, bracket
		/// the setup so that properties are applied as a batch. The popup menu links BarClearRow
		/// and BarClearPage, with a separator before the second.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(GridInventoryEx));
            this.Gridex1 = new GridEx();
            this.barManager1 = new BarManager(this.components);
            this.barDockControl1 = new BarDockControl();
            this.barDockControl2 = new BarDockControl();
            this.barDockControl3 = new BarDockControl();
            this.barDockControl4 = new BarDockControl();
            this.BarClearRow = new BarButtonItem();
            this.BarClearPage = new BarButtonItem();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.bar2 = new Bar();
            this.bar4 = new Bar();
            this.popupMenu1 = new PopupMenu(this.components);
            this.barManager1.BeginInit();
            this.repositoryItemTextEdit1.BeginInit();
            this.popupMenu1.BeginInit();
            base.SuspendLayout();
            this.Gridex1.Dock = DockStyle.Fill;
            this.Gridex1.Location = new Point(0, 0);
            this.Gridex1.Name = "Gridex1";
            this.Gridex1.Size = new Size(869, 284);
            this.Gridex1.TabIndex = 0;
            this.Gridex1.Load += this.Gridex1_Load;
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[]
            {
                this.BarClearRow,
                this.BarClearPage
            });
            this.barManager1.MaxItemId = 13;
            this.barManager1.RepositoryItems.AddRange(new RepositoryItem[]
            {
                this.repositoryItemTextEdit1
            });
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = DockStyle.Top;
            this.barDockControl1.Location = new Point(0, 0);
            this.barDockControl1.Manager = this.barManager1;
            this.barDockControl1.Size = new Size(869, 0);
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = DockStyle.Bottom;
            this.barDockControl2.Location = new Point(0, 284);
            this.barDockControl2.Manager = this.barManager1;
            this.barDockControl2.Size = new Size(869, 0);
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = DockStyle.Left;
            this.barDockControl3.Location = new Point(0, 0);
            this.barDockControl3.Manager = this.barManager1;
            this.barDockControl3.Size = new Size(0, 284);
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = DockStyle.Right;
            this.barDockControl4.Location = new Point(869, 0);
            this.barDockControl4.Manager = this.barManager1;
            this.barDockControl4.Size = new Size(0, 284);
            this.BarClearRow.Caption = "清空此行";
            this.BarClearRow.Id = 11;
            this.BarClearRow.ImageOptions.SvgImage = (SvgImage)componentResourceManager.GetObject("BarClearRow.ImageOptions.SvgImage");
            this.BarClearRow.Name = "BarClearRow";
            this.BarClearPage.Caption = "清空此页";
            this.BarClearPage.Id = 12;
            this.BarClearPage.ImageOptions.SvgImage = (SvgImage)componentResourceManager.GetObject("BarClearPage.ImageOptions.SvgImage");
            this.BarClearPage.Name = "BarClearPage";
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.bar2.BarName = "Status bar";
            this.bar2.CanDockStyle = BarCanDockStyle.Bottom;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = BarDockStyle.Bottom;
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Status bar";
            this.bar4.BarName = "Custom 4";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 0;
            this.bar4.DockStyle = BarDockStyle.Top;
            this.bar4.FloatLocation = new Point(0, 10);
            this.bar4.OptionsBar.AllowQuickCustomization = false;
            this.bar4.OptionsBar.DrawDragBorder = false;
            this.bar4.OptionsBar.RotateWhenVertical = false;
            this.bar4.OptionsBar.UseWholeRow = true;
            this.bar4.Text = "Custom 4";
            this.popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(this.BarClearRow),
                new LinkPersistInfo(this.BarClearPage, true)
            });
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.Gridex1);
            base.Controls.Add(this.barDockControl3);
            base.Controls.Add(this.barDockControl4);
            base.Controls.Add(this.barDockControl2);
            base.Controls.Add(this.barDockControl1);
            base.Name = "GridInventoryEx";
            base.Size = new Size(869, 284);
            this.barManager1.EndInit();
            this.repositoryItemTextEdit1.EndInit();
            this.popupMenu1.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
