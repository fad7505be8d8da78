/*
 * Shows one kind of item row in a DevExpress grid and lets the user delete checked rows from the
 * taiwan_cain_2nd database. The constructor builds a fixed column set, hides columns whose field T
 * lacks, and wires keyboard, row-click and right-click handlers to the grid helpers. The popup's
 * one button deletes the checked rows in a single command and updates the grid only after the
 * database reports deleted rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.UI.Exui.Grids;
namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt
{
	/// <summary>
	/// A tab of the character's item rows (T: Creature_Items for 宠物, User_Items for 时装): view, check and
	/// delete the checked rows from their table.
	/// </summary>
	public class CreItemsEx<T> : XtraUserControl where T : class, new()
	{
		public CreItemsEx()
		{
			this.InitializeComponent();
			this.gridEx1.ShowColumnHeaders = true;
			this.gridEx1.ShowSearchPanel = false;
			// The check column is added straight to View.Columns, apart from the AddColumns batch,
			// and is still covered by the reflection pass below.
			this.gridEx1.View.Columns.Add(new GridColumnEx
			{
				FieldName = "Checked",
				AllowEdit = false,
				Width = 15,
				HAlignment = DevExpress.Utils.HorzAlignment.Default,
				Visible = true
			});
			this.gridEx1.AddColumns(new GridColumnEx[]
			{
				new GridColumnEx
				{
					FieldName = "ItemName",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "名称",
					Width = 200
				},
				new GridColumnEx
				{
					FieldName = "it_id",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "代码",
					Visible = true,
					Width = 200
				},
				new GridColumnEx
				{
					FieldName = "slot",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "位置?",
					Visible = true,
					Width = 100
				},
				new GridColumnEx
				{
					FieldName = "expire_date",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "到期时间",
					Width = 300,
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "stomach",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "食欲",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "reg_date",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "获得日期",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "exp",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "经验",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "endurance",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "耐力",
					Width = 60,
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "creature_type",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "宠物类型",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "no_charge",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "no_charge",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "stat",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "stat",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "item_lock_key",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "物品锁",
					Width = 90,
					Visible = true
				}
			});
			// Fields the row type does not have stay hidden.
			foreach (GridColumn column in this.gridEx1.View.Columns) column.Visible &= typeof(T).GetProperty(column.FieldName) != null;
			this.gridEx1.View.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				this.gridEx1.CheckedAll<T>(e, true);
			};
			this.gridEx1.View.RowClick += delegate(object sender, RowClickEventArgs e)
			{
				this.gridEx1.RowClick<T>(e);
			};
			this.gridEx1.View.MouseUp += delegate(object sender, MouseEventArgs e)
			{
				// Only a plain right click opens the menu; with Ctrl, Shift or Alt held it is
				// ignored. Cursor.Position is in screen coordinates, which is what ShowPopup takes
				// here.
				if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None)
				{
					Point position = new Point(Cursor.Position.X, Cursor.Position.Y);
					this.popupMenu1.ShowPopup(position);
				}
			};
			// This runs after InitializeComponent, so it replaces the designer's caption for every
			// closed type of this class.
			this.BarDeleteCheckAvatarDatas.Caption = "删除选中宠物";
			this.BarDeleteCheckAvatarDatas.ItemClick += async delegate(object sender, ItemClickEventArgs e)
			{
				// With nothing checked, an empty status is shown and nothing is sent to the
				// database.
				List<T> list = this.gridEx1.GetCheckedDatas<T>();
				if (list.Count == 0)
				{
					AppCore.ShowStatus("", true, null);
				}
				else
				{
					try
					{
						// The await resumes on the UI thread, so the grid can be changed below.
						// Any count above zero takes the success branch, so 2 deleted out of 3
						// checked still calls DeleteCheckRow.
						int num = await AppCore.NowSql.Db(Database.taiwan_cain_2nd, null, true).Deleteable<T>(list).ExecuteCommandAsync();
						if (num > 0)
						{
							this.gridEx1.DeleteCheckRow<T>();
						}
						else
						{
							AppCore.ShowStatus("", true, null);
						}
					}
					catch (Exception ex)
					{
						// Errors are caught here so they reach the status bar instead of escaping
						// the async handler.
						AppCore.ShowStatus(ex.Message, false, null);
					}
				}
			};
		}
		public GridEx Grid
		{
			get
			{
				return this.gridEx1;
			}
		}
		/// <summary>
		/// Sets editing and focus the same way for every column, including the check column. This
		/// overrides the AllowEdit = false each column got in the constructor.
		/// </summary>
		public void GoInEditPattern(bool edit)
		{
			int count = this.Grid.View.Columns.Count;
			int i = 0;
			checked
			{
				while (i < count)
				{
					this.Grid.View.Columns[i].OptionsColumn.AllowEdit = edit;
					this.Grid.View.Columns[i].OptionsColumn.AllowFocus = edit;
					i++;
				}
			}
		}
		/// <summary>
		/// Returns null when the grid gives no list, the count text otherwise, and an "err:" text
		/// instead of throwing if reading fails.
		/// </summary>
		public string GetButtonStateStr()
		{
			string result;
			try
			{
				List<T> allDatas = this.Grid.GetAllDatas<T>();
				if (allDatas == null)
				{
					result = null;
				}
				else
				{
					result = string.Format("本页物品数：{0}  ", allDatas.Count);
				}
			}
			catch (Exception ex)
			{
				result = "err:" + ex.Message;
			}
			return result;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Lays out a filled grid, a bar manager whose four zero-size dock controls host no bars,
		/// and a popup holding the delete button. Resources are read for the non-generic CreItemsEx
		/// type, so every closed generic loads that type's SVG icon.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CreItemsEx));
			this.gridEx1 = new GridEx();
			this.popupMenu1 = new PopupMenu(this.components);
			this.BarDeleteCheckAvatarDatas = new BarButtonItem();
			this.barManager = new BarManager(this.components);
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			((ISupportInitialize)this.popupMenu1).BeginInit();
			((ISupportInitialize)this.barManager).BeginInit();
			base.SuspendLayout();
			this.gridEx1.Dock = DockStyle.Fill;
			this.gridEx1.Location = new Point(0, 0);
			this.gridEx1.Name = "gridEx1";
			this.gridEx1.Size = new Size(910, 321);
			this.gridEx1.TabIndex = 1;
			this.popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(this.BarDeleteCheckAvatarDatas)
			});
			this.popupMenu1.Manager = this.barManager;
			this.popupMenu1.Name = "popupMenu1";
			this.BarDeleteCheckAvatarDatas.Caption = "删除选中时装";
			this.BarDeleteCheckAvatarDatas.Id = 0;
			this.BarDeleteCheckAvatarDatas.ImageOptions.SvgImage = (SvgImage)componentResourceManager.GetObject("BarDeleteCheckAvatarDatas.ImageOptions.SvgImage");
			this.BarDeleteCheckAvatarDatas.Name = "BarDeleteCheckAvatarDatas";
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new BarItem[]
			{
				this.BarDeleteCheckAvatarDatas
			});
			this.barManager.MaxItemId = 1;
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(0, 0);
			this.barDockControlTop.Manager = this.barManager;
			this.barDockControlTop.Size = new Size(910, 0);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(0, 321);
			this.barDockControlBottom.Manager = this.barManager;
			this.barDockControlBottom.Size = new Size(910, 0);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager;
			this.barDockControlLeft.Size = new Size(0, 321);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(910, 0);
			this.barDockControlRight.Manager = this.barManager;
			this.barDockControlRight.Size = new Size(0, 321);
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.Controls.Add(this.gridEx1);
			base.Name = "CreItemsEx";
			base.Size = new Size(910, 321);
			((ISupportInitialize)this.popupMenu1).EndInit();
			((ISupportInitialize)this.barManager).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IContainer components;
		private GridEx gridEx1;
		private PopupMenu popupMenu1;
		/// <summary>
		/// Protected so derived tabs can change the delete button's caption or add handlers.
		/// </summary>
		protected BarButtonItem BarDeleteCheckAvatarDatas;
		private BarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
	}

	/// <summary>宠物 tab: the character's creature_items rows.</summary>
	public class CreItemsEx : CreItemsEx<Creature_Items>
	{
	}
}
