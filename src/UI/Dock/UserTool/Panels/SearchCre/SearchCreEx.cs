/*
 * Shows an account and character lookup panel with two pages, which the top navigation bar
 * switches between because the tab headers are hidden. The first page lists spending-history rows
 * from the billing database and the second lists account balances. Load builds the grid columns,
 * and the combo handlers show or hide the shop-id box and the amount box, moving the search button
 * beside whichever is shown. A search first rebuilds or resets its grid and disables the control
 * behind a progress panel, runs the query on a worker thread, then re-enables the control. The
 * billingDb field is set by QueryPurchaseLogAsync and read by every purchase and point helper, so
 * those helpers depend on it having run first.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GMTool.Models.DnfSql.d_taiwan;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.Panels.SearchCre.Data;
using GMTool.UI.Exui;
using GMTool.UI.Exui.Grids;
using GMTool.UI.Exui.SearchItemDataUI;
using SqlSugar;
using System;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.Panels.SearchCre
{
	public partial class SearchCreEx : XtraUserControl
	{
		/// <summary>
		/// The first item is selected before SelectedItemChanged is subscribed, so the start-up
		/// selection does not run the handler. Hiding the tab headers leaves the navigation bar as
		/// the only way to change pages.
		/// </summary>
		public SearchCreEx()
		{
			this.InitializeComponent();
			this.NavBarTop.SelectedItem = this.NavBarTop.Items[0];
			this.NavBarTop.SelectedItemChanged += this.NavBarTop_SelectedItemChanged;
			this.TabIndex.ShowTabHeader = DefaultBoolean.False;
			this.ComSearchCharacStyle.SelectedIndexChanged += this.ComSearchCharacStyle_SelectedIndexChanged;
		}

		private void NavBarTop_SelectedItemChanged(object sender, NavigationBarItemEventArgs e)
		{
			// The match is on the item text: any item whose text is not 点券消费记录 opens page index 1.
			this.TabIndex.SelectedTabPageIndex = ((e.Item.Text == "点券消费记录") ? 0 : 1);
		}

		/// <summary>
		/// Casting SelectedIndex to the enum depends on the ComCreStyle2 items being listed in the
		/// same order as the CreStyle members.
		/// </summary>
		private CreStyle Search2Style
		{
			get
			{
				return (CreStyle)this.ComCreStyle2.SelectedIndex;
			}
		}

		/// <summary>
		/// InitSearch2Grid also attaches the BtnSearch2 and comSearcyStyle handlers, so the second
		/// page's search button does nothing until Load has run.
		/// </summary>
		private void SearchCreEx_Load(object sender, EventArgs e)
		{
			this.InitSearch1Grid();
			this.InitSearch2Grid();
		}

		private CreSearchRange Search2Type
		{
			get
			{
				return (CreSearchRange)this.comSearcyStyle.SelectedIndex;
			}
		}

		/// <summary>
		/// SetGridColumnView finds the balance columns by comparing each Caption with a CreStyle
		/// member name, so the 点券 and 代币券 captions must stay equal to those names.
		/// </summary>
		private void InitSearch2Grid()
		{
			this.gridEx2.ShowColumnHeaders = true;
			this.gridEx2.ShowSearchPanel = false;
			this.gridEx2.AddColumns(new GridColumn[]
			{
				new GridColumnEx
				{
					FieldName = "accountname",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "账号",
					Width = 100
				},
				new GridColumnEx
				{
					FieldName = "cera",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "点券",
					Width = 120
				},
				new GridColumnEx
				{
					FieldName = "cera_point",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "代币券",
					Visible = true,
					Width = 100
				}
			});
			this.BtnSearch2.Click += this.BtnSearch2_Click;
			this.comSearcyStyle.SelectedIndexChanged += this.comSearcyStyle_SelectedIndexChanged;
		}

		/// <summary>
		/// The amount box appears only for the 大于等于此金额 range, and the button is placed 5 pixels to
		/// its right. For example, with textNumber at Left 217 and Width 100, the button moves to
		/// 322, and otherwise it returns to 217, covering the hidden box.
		/// </summary>
		private void comSearcyStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.Search2Type == CreSearchRange.大于等于此金额)
			{
				this.textNumber.Visible = true;
				this.BtnSearch2.Left = this.textNumber.Left + this.textNumber.Width + 5;
			}
			else
			{
				this.textNumber.Visible = false;
				this.BtnSearch2.Left = this.textNumber.Left;
			}
		}

		/// <summary>
		/// BtnSearch2_Click calls this with true before the query and false after it, so the
		/// progress panel is shown only while the whole control is disabled.
		/// </summary>
		private void SetFormEnable(bool vis)
		{
			base.Enabled = !vis;
			this.ProgressPanel2.Visible = vis;
		}

		/// <summary>
		/// The column whose caption matches the selected currency is shown and the other currency
		/// column is hidden, while the 账号 column is never touched. For example, with ComCreStyle2
		/// at index 1 (代币券), cera_point is shown and cera is hidden.
		/// </summary>
		private void SetGridColumnView()
		{
			CreStyle creStyle = (CreStyle)this.ComCreStyle2.SelectedIndex;
			if (creStyle == CreStyle.点券)
			{
				for (int i = 0; i < this.gridEx2.View.Columns.Count; i++)
				{
					if (this.gridEx2.View.Columns[i].Caption == creStyle.ToString())
					{
						this.gridEx2.View.Columns[i].Visible = true;
					}
					else
					{
						if (this.gridEx2.View.Columns[i].Caption == CreStyle.代币券.ToString())
						{
							this.gridEx2.View.Columns[i].Visible = false;
						}
					}
				}
			}
			else
			{
				for (int j = 0; j < this.gridEx2.View.Columns.Count; j++)
				{
					if (this.gridEx2.View.Columns[j].Caption == creStyle.ToString())
					{
						this.gridEx2.View.Columns[j].Visible = true;
					}
					else
					{
						if (this.gridEx2.View.Columns[j].Caption == CreStyle.点券.ToString())
						{
							this.gridEx2.View.Columns[j].Visible = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// This initial layout includes a Checked column, but SetGridVisible(true) clears the
		/// columns and rebuilds them without it, so that column only shows until the first search.
		/// </summary>
		private void InitSearch1Grid()
		{
			this.gridEx1.ShowColumnHeaders = true;
			this.gridEx1.ShowSearchPanel = false;
			this.gridEx1.AddColumns(new GridColumn[]
			{
				new GridColumnEx
				{
					FieldName = "Checked",
					AllowEdit = false,
					Width = 15,
					HAlignment = HorzAlignment.Default,
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "accountname",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "账号",
					Width = 100
				},
				new GridColumnEx
				{
					FieldName = "charac_id",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "角色名",
					Width = 120
				},
				new GridColumnEx
				{
					FieldName = "ItemNames",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "商城编号",
					Visible = true,
					Width = 100
				},
				new GridColumnEx
				{
					FieldName = "cera",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "价格",
					Visible = true,
					Width = 100
				},
				new GridColumnEx
				{
					FieldName = "befor_cera",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "消费前剩余点券",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "after_cera",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "消费后剩余点券",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "NowCre",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "现有点券",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "occ_dateStr",
					AllowEdit = false,
					HAlignment = HorzAlignment.Center,
					Caption = "消费日期",
					Width = 200,
					Visible = true
				}
			});
		}

		/// <summary>
		/// This uses the same layout rule as the second page. With TextSelectShopId at Left 203 and
		/// Width 100, the button moves to 308 when shop-id search is chosen and returns to 203
		/// otherwise.
		/// </summary>
		private void ComSearchCharacStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			SearchCharacStyle searchCharacStyle = (SearchCharacStyle)this.ComSearchCharacStyle.SelectedIndex;
			if (searchCharacStyle == SearchCharacStyle.商城编号)
			{
				this.BtnSearch.Left = this.TextSelectShopId.Left + this.TextSelectShopId.Width + 5;
				this.TextSelectShopId.Visible = true;
			}
			else
			{
				this.TextSelectShopId.Visible = false;
				this.BtnSearch.Left = this.TextSelectShopId.Left;
			}
		}

		/// <summary>
		/// This has the same index-to-enum ordering rule as Search2Style, applied to ComCreStyle.
		/// </summary>
		private CreStyle NowCreStyle
		{
			get
			{
				return (CreStyle)this.ComCreStyle.SelectedIndex;
			}
		}

		/// <summary>
		/// The type argument tells GridEx which row data type to use when handling the click.
		/// </summary>
		private void gridEx1_RowClick<T>(object sender, RowClickEventArgs e) where T : GridExData
		{
			this.gridEx1.RowClick<T>(e);
		}

		/// <summary>
		/// The key event is passed on to GridEx.CheckedAll with the same row data type argument.
		/// </summary>
		private void gridEx1_KeyDown<T>(object sender, KeyEventArgs e) where T : GridExData
		{
			this.gridEx1.CheckedAll<T>(e, true);
		}

		/// <summary>
		/// Called with true before the query, this drops all columns and old rows, then adds
		/// columns for the current currency type. The point variant binds the price to cera_point
		/// and leaves out the before and after balance columns. Called with false, it only hides
		/// the progress panel and re-enables the control.
		/// </summary>
		private void SetGridVisible(bool vis)
		{
			if (vis)
			{
				this.gridEx1.View.Columns.Clear();
				this.gridEx1.SetDatas(null);
				if (this.NowCreStyle == CreStyle.点券)
				{
					this.gridEx1.AddColumns(new GridColumn[]
					{
						new GridColumnEx
						{
							FieldName = "accountname",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "账号",
							Width = 100
						},
						new GridColumnEx
						{
							FieldName = "charac_id",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "角色名",
							Width = 120
						},
						new GridColumnEx
						{
							FieldName = "ItemNames",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "商城编号",
							Visible = true,
							Width = 100
						},
						new GridColumnEx
						{
							FieldName = "cera",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "价格",
							Visible = true,
							Width = 100
						},
						new GridColumnEx
						{
							FieldName = "befor_cera",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "消费前剩余点券",
							Visible = true
						},
						new GridColumnEx
						{
							FieldName = "after_cera",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "消费后剩余点券",
							Visible = true
						},
						new GridColumnEx
						{
							FieldName = "NowCre",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "现有点券",
							Visible = true
						},
						new GridColumnEx
						{
							FieldName = "occ_dateStr",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "消费日期",
							Width = 200,
							Visible = true
						}
					});
				}
				else
				{
					this.gridEx1.AddColumns(new GridColumn[]
					{
						new GridColumnEx
						{
							FieldName = "accountname",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "账号",
							Width = 100
						},
						new GridColumnEx
						{
							FieldName = "charac_id",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "角色名",
							Width = 120
						},
						new GridColumnEx
						{
							FieldName = "ItemNames",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "商城编号",
							Visible = true,
							Width = 100
						},
						new GridColumnEx
						{
							FieldName = "cera_point",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "价格",
							Visible = true,
							Width = 100
						},
						new GridColumnEx
						{
							FieldName = "NowCre",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "现有点券",
							Visible = true
						},
						new GridColumnEx
						{
							FieldName = "occ_dateStr",
							AllowEdit = false,
							HAlignment = HorzAlignment.Center,
							Caption = "消费日期",
							Width = 200,
							Visible = true
						}
					});
				}
			}
			// These two steps run for both true and false, so every call with true needs a later
			// call with false to make the panel usable again.
			this.progressPanel1.Visible = vis;
			base.Enabled = !vis;
		}

		/// <summary>
		/// The picker is limited to mall items. On OK the chosen ShopID is written as text, and
		/// QueryPurchaseLogAsync later reads it back with ObjToInt and casts it to uint.
		/// </summary>
		private void TextSelectShopId_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			FormSelectPostalItem formSelectPostalItem = new FormSelectPostalItem
			{
				StartPosition = FormStartPosition.CenterParent,
				ItemStyle = PvfItemStyle.商城,
				Text = "双击物品即可选择",
				ShowPostalPan = false
			};
			if (formSelectPostalItem.ShowDialog() == DialogResult.OK)
			{
				this.TextSelectShopId.Text = formSelectPostalItem.SelectedItem.ShopID.ToString();
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// once the selection has been read.
			formSelectPostalItem.Dispose();
		}

		/// <summary>
		/// This is null until the first purchase-log search assigns it and sets the connection's
		/// character set to latin1. Every later history helper reuses that same client.
		/// </summary>
		private SqlSugarClient billingDb;
	}
}
