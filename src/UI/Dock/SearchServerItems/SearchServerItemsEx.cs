/*
 * Searches the game database for every holder of one item code and shows the 20 largest holdings
 * in a grid. The toolbar check items choose which sources are scanned: character bags, character
 * storage, account storage and mail. The search button runs SearchServerItemsAsync on a worker
 * task. That method fills the shared results list and ItemsNumberSum, keeps the top 20 rows and
 * then looks up character and account names for them. Once it finishes, the button handler rebinds
 * the grid and shows the total on the status bar.
 */
using DevExpress.XtraEditors;
using DevExpressEx.Grids;
using GMTool.Models.DnfSql.d_taiwan;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.UI.Exui.SearchItemDataUI;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;



namespace GMTool.UI.Dock.SearchServerItems
{
	public class SearchServerItemsEx : DevExpress.XtraEditors.XtraUserControl
	{

		public SearchServerItemsEx()
		{
			// The grid is created before InitializeComponent and is only added to Controls
			// afterwards; its data source starts as the empty results list.
			this.gridEx = new DevExpressEx.Grids.GridEx<SearchResultData>();
			this.gridEx.Dock = DockStyle.Fill;
			this.results = new List<SearchResultData>();
			this.components = null;
			this.InitializeComponent();
			base.Controls.Add(this.gridEx);
			this.gridEx.Grid.DataSource = this.results;
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.TextKeyword.Edit).ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TextKeyword_ButtonClick);
			this.Load += new EventHandler(this.SearchServerItemsEx_Load);

			// The copy items are wired here instead of in InitializeComponent, so each copies a
			// name from whichever grid row has focus.
			this.gridEx.PoupMenuEx = this.popupMenu1;
			this.BarCopyCharacName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCopyCharacName_ItemClick);
			this.BarCopyUserName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCopyUserName_ItemClick);
		}



		/// <summary>
		/// Copies the focused row's account name. Only rows from account storage get an account
		/// name filled in, so for other rows this may be unset.
		/// </summary>
		private void BarCopyUserName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (this.gridEx.GetFocusedData != null)
			{
				try
				{
					StrHelper.CopyToClipboard(this.gridEx.GetFocusedData.AccountName);
					AppCore.ShowStatus(this.gridEx.GetFocusedData.AccountName, false, null);
				}
				catch (Exception ex)
				{
					AppCore.ShowStatus(ex.Message, true, null);
				}
			}
		}

		/// <summary>
		/// Copies the focused row's character name. That name is only filled for rows that have a
		/// positive charac_no.
		/// </summary>
		private void BarCopyCharacName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (this.gridEx.GetFocusedData != null)
			{
				try
				{
					StrHelper.CopyToClipboard(this.gridEx.GetFocusedData.CharacName);
					AppCore.ShowStatus(this.gridEx.GetFocusedData.CharacName, false, null);
				}
				catch (Exception ex)
				{
					AppCore.ShowStatus(ex.Message, true, null);
				}
			}
		}

		/// <summary>
		/// Passes the SearchResultData field names, each with a null value, to the grid's
		/// column-visibility setup once the control loads.
		/// </summary>
		private void SearchServerItemsEx_Load(object sender, EventArgs e)
		{		
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("Checked", null);
			dictionary.Add("AccountName", null);
			dictionary.Add("CharacName", null);
			dictionary.Add("charac_no", null);
			dictionary.Add("m_id", null);
			dictionary.Add("Number", null);
			this.gridEx.SetColumnsVis(dictionary, true, false, false);
		}

		/// <summary>
		/// Opens the item picker in single-choice mode. On OK, it writes the chosen item code as
		/// text into the keyword box, where SearchItemCode reads it.
		/// </summary>
		private void TextKeyword_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			FormSelectPostalItem formSelectPostalItem = new FormSelectPostalItem();
			formSelectPostalItem.StartPosition = FormStartPosition.CenterParent;
			formSelectPostalItem.ItemStyle = PvfItemStyle.物品_道具;
			formSelectPostalItem.SearchUIType = FormSelectPostalItem.SearchUIStyle.其他;
			formSelectPostalItem.ShowPostalPan = false;
			formSelectPostalItem.AllowMultipleChoices = false;
			formSelectPostalItem.Text = "双击选择代码";
			if (formSelectPostalItem.ShowDialog() == DialogResult.OK)
			{
				this.TextKeyword.EditValue = formSelectPostalItem.SelectedItem.ItemCode.ToString();
			}
		}

		/// <summary>
		/// An empty keyword box gives -1. Any other value is converted by UtilConvert.ObjToInt.
		/// </summary>
		private int SearchItemCode
		{
			get
			{
				return (this.TextKeyword.EditValue == null) ? -1 : UtilConvert.ObjToInt(this.TextKeyword.EditValue);
			}
		}

		/// <summary>
		/// This total is reset to 0 before each search and summed over all matches before the list
		/// is cut to 20 rows. So the status bar can show more than the visible rows add up to.
		/// </summary>
		private long ItemsNumberSum
		{
			get
			{
				return this.itemsNumberSum;
			}
			set
			{
				this.itemsNumberSum = value;
			}
		}

		/// <summary>
		/// One helper is created per bag row to count the item code. Only counts above zero become
		/// result rows, keyed by charac_no with m_id left unset.
		/// </summary>
		private void AddInventoryResults(List<Inventory> items)
		{
			if (items != null)
			{
				int searchItemCode = this.SearchItemCode;
				foreach (GMTool.Models.DnfSql.taiwan_cain_2nd.Inventory inventory in items)
				{
					SearchServerAllItemsHelper helper = new SearchServerAllItemsHelper();
					helper.Inventory = inventory;
					int num = helper.CountInBag(searchItemCode);
					if (num > 0)
					{
						this.results.Add(new SearchResultData
						{
							charac_no = inventory.charac_no,
							Number = num
						});
					}
				}
			}
		}

		/// <summary>
		/// Works like AddInventoryResults, but counts within character storage rows.
		/// </summary>
		private void AddCharacCargoResults(List<charac_inven_expand> items)
		{
			if (items != null)
			{
				int searchItemCode = this.SearchItemCode;
				foreach (charac_inven_expand cargo in items)
				{
					SearchServerAllItemsHelper helper = new SearchServerAllItemsHelper();
					helper.CharacCargo = cargo;
					int num = helper.CountInCargo(searchItemCode);
					if (num > 0)
					{
						this.results.Add(new SearchResultData
						{
							charac_no = cargo.charac_no,
							Number = num
						});
					}
				}
			}
		}

		/// <summary>
		/// Account storage rows are keyed by m_id instead of charac_no, which later routes them to
		/// the account-name lookup.
		/// </summary>
		private void AddAccountCargoResults(List<account_cargo> items)
		{
			if (items != null)
			{
				int searchItemCode = this.SearchItemCode;
				foreach (account_cargo cargo in items)
				{
					SearchServerAllItemsHelper helper = new SearchServerAllItemsHelper();
					helper.AccountCargo = cargo;
					int num = helper.CountInAccountCargo(searchItemCode);
					if (num > 0)
					{
						this.results.Add(new SearchResultData
						{
							m_id = UtilConvert.ObjToInt(cargo.m_id),
							Number = num
						});
					}
				}
			}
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
		/// Builds the toolbar, status bar, progress panel and context menu. The search button is
		/// wired to ButtonSearch_ItemClick here, and the keyword box starts with a preset code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SearchServerItemsEx));
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barTools = new DevExpress.XtraBars.Bar();
			this.IsEqu = new DevExpress.XtraBars.BarCheckItem();
			this.IsCharac = new DevExpress.XtraBars.BarCheckItem();
			this.IsAccount = new DevExpress.XtraBars.BarCheckItem();
			this.IsPostal = new DevExpress.XtraBars.BarCheckItem();
			this.TextKeyword = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.ButtonSearch = new DevExpress.XtraBars.BarButtonItem();
			this.barStatus = new DevExpress.XtraBars.Bar();
			this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
			this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.BarCopyUserName = new DevExpress.XtraBars.BarButtonItem();
			this.BarCopyCharacName = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)this.barManager1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemButtonEdit1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.popupMenu1).BeginInit();
			base.SuspendLayout();
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[]
			{
					this.barTools,
					this.barStatus
			});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[]
			{
					this.IsEqu,
					this.IsCharac,
					this.IsAccount,
					this.IsPostal,
					this.TextKeyword,
					this.ButtonSearch,
					this.barStaticItem1,
					this.barStaticItem2,
					this.BarCopyUserName,
					this.BarCopyCharacName
			});
			this.barManager1.MaxItemId = 10;
			this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
					this.repositoryItemButtonEdit1
			});
			this.barManager1.StatusBar = this.barStatus;
			this.barTools.BarName = "Tools";
			this.barTools.DockCol = 0;
			this.barTools.DockRow = 0;
			this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
					new DevExpress.XtraBars.LinkPersistInfo(this.IsEqu),
					new DevExpress.XtraBars.LinkPersistInfo(this.IsCharac),
					new DevExpress.XtraBars.LinkPersistInfo(this.IsAccount),
					new DevExpress.XtraBars.LinkPersistInfo(this.IsPostal),
					new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.TextKeyword, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
					new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.ButtonSearch, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)
			});
			this.barTools.OptionsBar.AllowQuickCustomization = false;
			this.barTools.OptionsBar.DrawDragBorder = false;
			this.barTools.OptionsBar.RotateWhenVertical = false;
			this.barTools.OptionsBar.UseWholeRow = true;
			this.barTools.Text = "Tools";
			this.IsEqu.BindableChecked = true;
			this.IsEqu.Caption = "背包";
			this.IsEqu.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
			this.IsEqu.Checked = true;
			this.IsEqu.Id = 0;
			this.IsEqu.Name = "IsEqu";
			this.IsCharac.Caption = "仓库";
			this.IsCharac.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
			this.IsCharac.Id = 1;
			this.IsCharac.Name = "IsCharac";
			this.IsAccount.Caption = "账号仓库";
			this.IsAccount.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
			this.IsAccount.Id = 2;
			this.IsAccount.Name = "IsAccount";
			this.IsPostal.Caption = "邮件";
			this.IsPostal.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
			this.IsPostal.Id = 3;
			this.IsPostal.Name = "IsPostal";
			this.TextKeyword.Caption = "物品代码:";
			this.TextKeyword.Edit = this.repositoryItemButtonEdit1;
			this.TextKeyword.EditValue = "3171";
			this.TextKeyword.Id = 4;
			this.TextKeyword.Name = "TextKeyword";
			this.TextKeyword.Size = new System.Drawing.Size(200, 0);
			this.repositoryItemButtonEdit1.AutoHeight = false;
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
					new DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			this.ButtonSearch.Caption = "搜索";
			this.ButtonSearch.Id = 5;
			this.ButtonSearch.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(componentResourceManager.GetObject("ButtonSearch.ImageOptions.SvgImage")));
			this.ButtonSearch.Name = "ButtonSearch";
			this.ButtonSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonSearch_ItemClick);
			this.barStatus.BarName = "Status bar";
			this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.barStatus.DockCol = 0;
			this.barStatus.DockRow = 0;
			this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
					new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
					new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2)
			});
			this.barStatus.OptionsBar.AllowQuickCustomization = false;
			this.barStatus.OptionsBar.DrawDragBorder = false;
			this.barStatus.OptionsBar.UseWholeRow = true;
			this.barStatus.Text = "Status bar";
			this.barStaticItem1.Caption = "数量：-- --";
			this.barStaticItem1.Id = 6;
			this.barStaticItem1.Name = "barStaticItem1";
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(962, 28);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 430);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(962, 23);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 28);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 402);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(962, 28);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 402);
			this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.progressPanel1.Appearance.Options.UseBackColor = true;
			this.progressPanel1.Caption = "统计中.....";
			this.progressPanel1.Description = "全服搜索比较慢请耐心等待......";
			this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.progressPanel1.Location = new System.Drawing.Point(0, 28);
			this.progressPanel1.Name = "progressPanel1";
			this.progressPanel1.Size = new System.Drawing.Size(962, 402);
			this.progressPanel1.TabIndex = 4;
			this.progressPanel1.Text = "progressPanel1";
			this.progressPanel1.Visible = false;
			this.barStaticItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barStaticItem2.Caption = "注：全服查询仅显示 数量最多的前20名";
			this.barStaticItem2.Id = 7;
			this.barStaticItem2.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Red;
			this.barStaticItem2.ItemAppearance.Disabled.Options.UseForeColor = true;
			this.barStaticItem2.ItemInMenuAppearance.Disabled.ForeColor = System.Drawing.Color.Red;
			this.barStaticItem2.ItemInMenuAppearance.Disabled.Options.UseForeColor = true;
			this.barStaticItem2.Name = "barStaticItem2";
			this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
					new DevExpress.XtraBars.LinkPersistInfo(this.BarCopyUserName),
					new DevExpress.XtraBars.LinkPersistInfo(this.BarCopyCharacName, true)
			});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			this.BarCopyUserName.Caption = "复制账号";
			this.BarCopyUserName.Id = 8;
			this.BarCopyUserName.ImageOptions.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("BarCopyUserName.ImageOptions.Image")));
			this.BarCopyUserName.ImageOptions.LargeImage = ((System.Drawing.Image)(componentResourceManager.GetObject("BarCopyUserName.ImageOptions.LargeImage")));
			this.BarCopyUserName.Name = "BarCopyUserName";
			this.BarCopyCharacName.Caption = "复制角色名";
			this.BarCopyCharacName.Id = 9;
			this.BarCopyCharacName.ImageOptions.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("BarCopyCharacName.ImageOptions.Image")));
			this.BarCopyCharacName.ImageOptions.LargeImage = ((System.Drawing.Image)(componentResourceManager.GetObject("BarCopyCharacName.ImageOptions.LargeImage")));
			this.BarCopyCharacName.Name = "BarCopyCharacName";
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.progressPanel1);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.Name = "SearchServerItemsEx";
			base.Size = new System.Drawing.Size(962, 453);
			((System.ComponentModel.ISupportInitialize)this.barManager1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemButtonEdit1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.popupMenu1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// The search only runs if the first check passes, the user answers Yes to ShowInfo and the
		/// login dialog returns OK.
		/// </summary>
		private async void ButtonSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			bool flag = AppCore.IsTaiWanPublic;
			if (flag)
			{
				AppCore.ShowMsg("", false, null);
			}
			else
			{
				bool flag2 = AppCore.ShowInfo("", null) == DialogResult.Yes;
				if (flag2)
				{
					FormLoginKpan formLoginKpan = new FormLoginKpan();
					formLoginKpan.StartPosition = FormStartPosition.CenterParent;
					bool flag3 = formLoginKpan.ShowDialog() == DialogResult.OK;
					if (flag3)
					{
						// The old rows are cleared and the grid is unbound before the worker runs.
						// The control is disabled and the progress panel shown until the await
						// returns.
						this.results.Clear();
						this.ItemsNumberSum = 0L;
						this.gridEx.Grid.DataSource = null;
						base.Enabled = false;
						this.progressPanel1.Visible = true;
						await Task.Run(new Func<Task>(this.SearchServerItemsAsync));
						this.progressPanel1.Visible = false;
						base.Enabled = true;
						this.barStaticItem1.Caption = string.Format("总数：{0}", this.ItemsNumberSum);
						// SetDatas is given the current list because SearchServerItemsAsync may
						// have replaced results with a new 20-row list.
						this.gridEx.SetDatas(this.results);
					}
				}
			}
		}

		/// <summary>
		/// Bag and both storage tables are loaded whole and scanned in memory, while mail is
		/// filtered by item_id in the query. Any exception ends the search with a status message
		/// and keeps whatever rows were already added.
		/// </summary>
		private async Task SearchServerItemsAsync()
		{
			try
			{
				SqlSugarClient _SqlSugarClient_ = AppCore.NowSql.Db(Database.taiwan_cain_2nd, null, true);
				bool @checked = this.IsEqu.Checked;
				if (@checked)
				{
					List<Inventory> items = await _SqlSugarClient_.Queryable<Inventory>().ToListAsync();
					bool flag = items != null;
					if (flag)
					{
						this.AddInventoryResults(items);
					}
				}
				bool checked2 = this.IsCharac.Checked;
				if (checked2)
				{
					List<charac_inven_expand> items2 = await _SqlSugarClient_.Queryable<charac_inven_expand>().ToListAsync();
					this.AddCharacCargoResults(items2);
				}
				bool checked3 = this.IsAccount.Checked;
				if (checked3)
				{
					List<account_cargo> items3 = await _SqlSugarClient_.Queryable<account_cargo>().ToListAsync();
					this.AddAccountCargoResults(items3);
				}
				bool checked4 = this.IsPostal.Checked;
				if (checked4)
				{
					// The code is copied into a local so the query expression captures a plain
					// int.
					int code = this.SearchItemCode;
					List<PostalSend> items4 = await _SqlSugarClient_.Queryable<PostalSend>().Where((PostalSend it) => it.item_id == code).ToListAsync();
					bool flag2 = items4 != null;
					if (flag2)
					{
						foreach (PostalSend postalSend in items4)
						{
							// A sealed mail counts as 1. An unsealed mail with a negative add_info
							// also counts as 1; otherwise add_info is the count. For example,
							// add_info 5 gives 5 and add_info -1 gives 1.
							int num = postalSend.seal_flag ? 1 : ((postalSend.add_info < 0L) ? 1 : ((int)postalSend.add_info));
							this.results.Add(new SearchResultData
							{
								charac_no = postalSend.receive_charac_no,
								Number = num
							});
						}
					}
				}
				// The total is summed here, before sorting and truncation, so it covers every
				// matching row.
				foreach (SearchResultData data in this.results)
				{
					this.ItemsNumberSum += (long)data.Number;
				}
				bool flag3 = this.results.Count <= 0;
				if (!flag3)
				{
					List<int> cids = new List<int>();
					List<int> uids = new List<int>();
					// Negating CompareTo sorts by Number in descending order, so counts 3, 7, 5
					// become 7, 5, 3.
					this.results.Sort((SearchResultData x, SearchResultData y) => 0 - x.Number.CompareTo(y.Number));
					List<SearchResultData> list = new List<SearchResultData>();
					// Only the first 20 rows after sorting are kept. With 20 or fewer, the list is
					// left as it is.
					bool flag4 = this.results.Count > 20;
					if (flag4)
					{
						for (int j = 0; j < 20; j++)
						{
							list.Add(this.results[j]);
						}
						this.results = list;
					}
					// The ids of the kept rows are split by type. Character rows go to cids and
					// account-storage rows go to uids, so each group gets one batched lookup.
					foreach (SearchResultData searchResultData in this.results)
					{
						bool flag5 = searchResultData.charac_no > 0;
						if (flag5)
						{
							cids.Add(searchResultData.charac_no);
						}
						bool flag6 = searchResultData.m_id > 0;
						if (flag6)
						{
							uids.Add(searchResultData.m_id);
						}
					}
					bool flag7 = cids.Count > 0;
					if (flag7)
					{
						// This session setting is sent right before the character-name query, on
						// the same client.
						await _SqlSugarClient_.Ado.ExecuteCommandAsync("set names latin1", Array.Empty<SugarParameter>());
						List<charac_info> list2 = await _SqlSugarClient_.Queryable<charac_info>().Where((charac_info it) => cids.Contains(it.charac_no)).ToListAsync();
						bool flag8 = list2 != null;
						if (flag8)
						{
							foreach (charac_info item in list2)
							{
								// FindAll is used because several rows can share one charac_no,
								// such as a bag row and a mail row for the same character.
								this.results.FindAll((SearchResultData it) => it.charac_no == item.charac_no).ForEach((SearchResultData it) => it.CharacName = item.charac_name);
							}
						}
					}
					bool flag9 = uids.Count > 0;
					if (flag9)
					{
						List<accounts> list3 = await _SqlSugarClient_.Queryable<accounts>().Where((accounts it) => uids.Contains(it.UID)).ToListAsync();
						bool flag10 = list3 != null;
						if (flag10)
						{
							foreach (accounts item2 in list3)
							{
								// Each account's name is copied to every kept row with a matching
								// m_id.
								this.results.FindAll((SearchResultData it) => it.m_id == item2.UID).ForEach((SearchResultData it) => it.AccountName = item2.accountname);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowStatus(ex.Message, true, null);
			}
		}

		private DevExpressEx.Grids.GridEx<SearchResultData> gridEx;

		/// <summary>
		/// This is the backing field for ItemsNumberSum.
		/// </summary>
		private long itemsNumberSum;

		/// <summary>
		/// This list holds all rows from one search and is also the grid's data source.
		/// </summary>
		private List<SearchResultData> results;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraBars.BarManager barManager1;

		private DevExpress.XtraBars.Bar barTools;

		private DevExpress.XtraBars.Bar barStatus;

		private DevExpress.XtraBars.BarDockControl barDockControlTop;

		private DevExpress.XtraBars.BarDockControl barDockControlBottom;

		private DevExpress.XtraBars.BarDockControl barDockControlLeft;

		private DevExpress.XtraBars.BarDockControl barDockControlRight;

		private DevExpress.XtraBars.BarCheckItem IsEqu;

		private DevExpress.XtraBars.BarCheckItem IsCharac;

		private DevExpress.XtraBars.BarCheckItem IsAccount;

		private DevExpress.XtraBars.BarCheckItem IsPostal;

		private DevExpress.XtraBars.BarEditItem TextKeyword;

		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;

		private DevExpress.XtraBars.BarButtonItem ButtonSearch;

		private DevExpress.XtraBars.BarStaticItem barStaticItem1;

		private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;

		private DevExpress.XtraBars.BarStaticItem barStaticItem2;

		private DevExpress.XtraBars.BarButtonItem BarCopyUserName;

		private DevExpress.XtraBars.BarButtonItem BarCopyCharacName;

		private DevExpress.XtraBars.PopupMenu popupMenu1;
	}
}
