/*
 * Searches mail log records and deletes mail in several modes, showing results in a generic grid
 * of PostalSearch rows. The search and delete buttons read their mode from combo box text, parse
 * it into an enum, and hand the work to Task.Run while SetPgState shows the progress panel and
 * disables the control. Search results get ItemName filled from the current game data before the
 * grid receives them. A plain right-click on a row opens a popup menu whose items open a
 * FormSearchPostalLog window and start a follow-up search keyed on that row's sender, receiver or
 * item id.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.Enums;
using GMTool.UI.Dock.UserTool.SearchPostalLog;
using GMTool.UI.Exui.Grids;
using GMTool.UI.Exui.SearchItemDataUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace GMTool.UI.Dock.UserTool
{
	public class SearchPostalLogEx : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Built in the constructor rather than in InitializeComponent, and added to panelControl2
		/// by hand once that panel exists.
		/// </summary>
		private DevExpressEx.Grids.GridEx<PostalSearch> gridPostals;
		private IContainer components = null;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton BtnDelPostals;
		private DevExpress.XtraEditors.ComboBoxEdit ComDelPostalStyle;
		private DevExpress.XtraEditors.SimpleButton BtnSearchPostalLog;
		private DevExpress.XtraEditors.ComboBoxEdit ComPostalLogCharType;
		private DevExpress.XtraEditors.ComboBoxEdit comPostalLogTimeType;
		private DevExpress.XtraEditors.CheckEdit CheckIsgnoreDelete;
		private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
		private DevExpress.XtraEditors.ButtonEdit textPostalLogCodeNumber;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.BarButtonItem BarSendSearchSend;
		private DevExpress.XtraBars.BarButtonItem BarSendSearchRive;
		private DevExpress.XtraBars.BarButtonItem BarSearchItemCode;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarSubItem MenuSearchSend;
		private DevExpress.XtraBars.BarSubItem MenuSearchReve;
		private DevExpress.XtraBars.BarButtonItem BarReveSearchReve;
		private DevExpress.XtraBars.BarButtonItem BarReveSearchSend;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.ButtonEdit textPostalItemIDDel;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		/// <summary>
		/// Order matters here: InitializeComponent must run before UpdateSearchButtonLayout and the
		/// Controls.Add call, because both touch controls it creates. The layout call places the
		/// search button for the designer default "收件人", which hides the code box.
		/// </summary>
		public SearchPostalLogEx()
		{
			this.gridPostals = new DevExpressEx.Grids.GridEx<PostalSearch>
			{
				Dock = DockStyle.Fill
			};
			this.InitializeComponent();
			this.UpdateSearchButtonLayout();
			this.panelControl2.Controls.Add(this.gridPostals);
			this.ComPostalLogCharType.SelectedIndexChanged += this.ComPostalLogCharType_SelectedIndexChanged;
			this.ComDelPostalStyle.SelectedIndexChanged += this.ComDelPostalStyle_SelectedIndexChanged;
			this.gridPostals.View.MouseUp += this.GridView_MouseUp;
		}
		/// <summary>
		/// Opens the menu only for a right-click with no Shift, Ctrl or Alt held, and only when a
		/// row has focus. Captions are rewritten on every opening so they show the focused row's
		/// sender name, receiver name and item name. The menu is placed at Cursor.Position, which
		/// is in screen coordinates.
		/// </summary>
		private void GridView_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None)
			{
				Point point = new Point(Cursor.Position.X, Cursor.Position.Y);
				PostalSearch getFocusedData = this.gridPostals.GetFocusedData;
				if (getFocusedData != null)
				{
					this.MenuSearchSend.Caption = "搜索 - " + getFocusedData.SendName;
					this.MenuSearchReve.Caption = "搜索 - " + getFocusedData.charac_name;
					this.BarSearchItemCode.Caption = "搜索 - " + getFocusedData.ItemName;
					this.popupMenu1.ShowPopup(point);
				}
			}
		}
		/// <summary>
		/// Compares SelectedIndex with the enum's numeric value, so the combo item order must stay
		/// in step with DelePostalStyle. The delete button moves 5 pixels past whichever editor is
		/// visible: with the code box at Left 568 and Width 67 it lands at 640.
		/// </summary>
		private void ComDelPostalStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.ComDelPostalStyle.SelectedIndex == (int)DelePostalStyle.指定代码邮件)
			{
				this.textPostalItemIDDel.Visible = true;
				this.BtnDelPostals.Left = this.textPostalItemIDDel.Left + this.textPostalItemIDDel.Width + 5;
				return;
			}
			this.textPostalItemIDDel.Visible = false;
			this.BtnDelPostals.Left = this.ComDelPostalStyle.Left + this.ComDelPostalStyle.Width + 5;
		}
		private void ComPostalLogCharType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateSearchButtonLayout();
		}
		/// <summary>
		/// Unlike the delete combo, this checks the displayed text. Example: with the combo at Left
		/// 195 and Width 86 the button goes to 286; with the code box at 285 and Width 75 it goes
		/// to 365.
		/// </summary>
		private void UpdateSearchButtonLayout()
		{
			if (this.ComPostalLogCharType.Text == "指定代码")
			{
				this.textPostalLogCodeNumber.Visible = true;
				this.BtnSearchPostalLog.Left = this.textPostalLogCodeNumber.Left + this.textPostalLogCodeNumber.Width + 5;
				return;
			}
			this.textPostalLogCodeNumber.Visible = false;
			this.BtnSearchPostalLog.Left = this.ComPostalLogCharType.Left + this.ComPostalLogCharType.Width + 5;
		}
		/// <summary>
		/// The selected character is read once, before parsing. Enum.Parse needs each combo string
		/// to be a member name of its enum, so renaming an item makes Parse throw; the catch below
		/// then reports the error.
		/// </summary>
		private async void BtnSearchPostalLog_Click(object sender, EventArgs e)
		{
			CharacAllData checkData = AppCore.MainForm.DockUser.characGridEx1.CheckData;
			try
			{
				PostalLogSearchType searType = (PostalLogSearchType)Enum.Parse(typeof(PostalLogSearchType), this.ComPostalLogCharType.Text);
				PostalLogTimeStyle timeType = (PostalLogTimeStyle)Enum.Parse(typeof(PostalLogTimeStyle), this.comPostalLogTimeType.Text);
				string keyWord = string.Empty;
				// 收件人 and 发件人 both use the checked character's charac_no and stop if none is
				// checked. 指定代码 uses the trimmed code box text and stops if it is empty. Any other
				// value, such as 全部, goes on with an empty keyword.
				switch (searType)
				{
					case PostalLogSearchType.收件人:
						if (checkData == null)
						{
							AppCore.ShowMsg(string.Empty, true, null);
							return;
						}
						keyWord = checkData.charac_no.ToString();
						break;
					case PostalLogSearchType.发件人:
						if (checkData == null)
						{
							AppCore.ShowMsg(string.Empty, true, null);
							return;
						}
						keyWord = checkData.charac_no.ToString();
						break;
					case PostalLogSearchType.指定代码:
						keyWord = this.textPostalLogCodeNumber.Text.Trim();
						if (string.IsNullOrEmpty(keyWord))
						{
							AppCore.ShowMsg(string.Empty, true, null);
							return;
						}
						break;
				}
				// Disabling the control blocks a second click while the search runs.
				this.SetPgState(true);
				// Task.Run unwraps the async lambda, so this await lasts until SearchStart has
				// finished. SearchStart catches its own exceptions, so the next line still runs
				// after a failed query.
				await Task.Run(() => this.SearchStart(searType, timeType, this.CheckIsgnoreDelete.Checked, keyWord));
				this.SetPgState(false);
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true, null);
			}
		}
		/// <summary>
		/// Setting base.Enabled disables this control and every child control. The progress panel
		/// is docked below the toolbar panel.
		/// </summary>
		public void SetPgState(bool vis)
		{
			this.progressPanel1.Visible = vis;
			base.Enabled = !vis;
		}
		/// <summary>
		/// Each call makes a new DnfCommon, fetches the list, and fills ItemName for each row from
		/// item_id. When CurrentGameData is null, the null-conditional leaves ItemName null.
		/// SetDatas replaces the grid contents, and the status line reports the row count. Errors
		/// are shown here and not rethrown.
		/// </summary>
		internal async Task SearchStart(PostalLogSearchType Seartype, PostalLogTimeStyle searTimeType, bool IsgnoreDelete, string keyWord)
		{
			try
			{
				DnfCommon dnfCommon = new DnfCommon(null);
				List<PostalSearch> postals = await dnfCommon.SearchPostalLogAsync(Seartype, searTimeType, IsgnoreDelete, keyWord);
				postals.ForEach(p => p.ItemName = AppCore.CurrentGameData?.GetMemoItem(p.item_id));
				this.gridPostals.SetDatas(postals);
				AppCore.ShowStatus(string.Format("邮件记录查询完毕 共：{0}条记录", postals.Count), false, null);
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true, null);
			}
		}
		/// <summary>
		/// Asks for confirmation before touching the database, then runs every mode against one
		/// SqlSugarClient for the taiwan_cain_2nd database.
		/// </summary>
		private async Task DeletePostals()
		{
			try
			{
				DelePostalStyle delePostalStyle = (DelePostalStyle)Enum.Parse(typeof(DelePostalStyle), this.ComDelPostalStyle.Text);
				if (AppCore.ShowInfo(string.Format("您确定要删除 【{0}】?", delePostalStyle), null) != DialogResult.Yes)
				{
					return;
				}
				SqlSugar.SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(GMTool.Models.DnfSql.Enums.Database.taiwan_cain_2nd, null, true);
				DnfCommon dnfCommon = new DnfCommon(null);
				switch (delePostalStyle)
				{
					case DelePostalStyle.列表选中邮件:
						{
							List<PostalSearch> checkedDatas = this.gridPostals.GetCheckedDatas();
							if (checkedDatas.Count == 0)
							{
								AppCore.ShowMsg(string.Empty, true, null);
								return;
							}
							// The two lists are filled together, so index i in each belongs to the
							// same checked row.
							List<int> postalIds = new List<int>();
							List<int> letterIds = new List<int>();
							foreach (PostalSearch postalSearch in checkedDatas)
							{
								postalIds.Add(postalSearch.postal_id);
								Console.WriteLine(postalSearch.letter_id);
								letterIds.Add(postalSearch.letter_id);
							}
							int deleted = await dnfCommon.删除角色个人邮件(postalIds, sqlSugarClient, letterIds);
							// Checked rows leave the grid only when at least one mail was deleted,
							// so a zero count keeps the rows on screen.
							if (deleted > 0)
							{
								this.gridPostals.DeleteCheckRow();
							}
							AppCore.ShowStatus(string.Format("本次共删除：{0} 封邮件", deleted), false, null);
							break;
						}
					// Characters are handled one at a time, and each writes its own status, so
					// only the last character's count stays visible. An empty checked list deletes
					// nothing.
					case DelePostalStyle.选中角色邮件:
						{
							List<CharacAllData> characs = AppCore.MainForm.DockUser.characGridEx1.GetCheckedCharacs(false);
							foreach (CharacAllData charac in characs)
							{
								object characName = charac.charac_name;
								int cleared = await dnfCommon.删除角色邮件(charac.charac_no, sqlSugarClient);
								AppCore.ShowStatus(string.Format("{0} 本次清空邮件：{1}封", characName, cleared), false, null);
							}
							break;
						}
					case DelePostalStyle.指定代码邮件:
						{
							int cleared = await dnfCommon.删除角色物品邮件(SqlSugar.UtilConvert.ObjToInt(this.textPostalItemIDDel.Text), sqlSugarClient);
							AppCore.ShowStatus(string.Format("指定代码邮件 本次共清空：{0}封邮件", cleared), false, null);
							break;
						}
					// These two modes read no result from DnfCommon and report no count.
					case DelePostalStyle.全服空邮件:
						dnfCommon.DeleteAllLetter(sqlSugarClient);
						AppCore.ShowStatus(string.Empty, false, null);
						break;
					case DelePostalStyle.全服邮件:
						dnfCommon.DeleteAllPostal(sqlSugarClient);
						AppCore.ShowStatus(string.Empty, false, null);
						break;
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true, null);
				AppCore.ShowStatus(ex.Message, false, null);
			}
		}
		/// <summary>
		/// Uses Show rather than ShowDialog, so several result windows can stay open at once. The
		/// title records the source row's SendName, receive_charac_no and ItemName, plus the time
		/// it was opened. The form is returned so the caller can start its search.
		/// </summary>
		private FormSearchPostalLog ShowSearchForm(PostalSearch data)
		{
			FormSearchPostalLog form = new FormSearchPostalLog
			{
				StartPosition = FormStartPosition.CenterParent,
				Text = string.Format("源邮件信息 => 发件人：{0}  收件人：{1}  物品：{2} NowTime:{3}", new object[]
				{
					data.SendName,
					data.receive_charac_no,
					data.ItemName,
					DateTime.Now
				})
			};
			form.Show();
			return form;
		}
		/// <summary>
		/// Searches all time for the focused row's item_id with 指定代码, without filtering claimed
		/// mail. The window appears before the search starts.
		/// </summary>
		private async void BarSearchItemCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			PostalSearch data = this.gridPostals.GetFocusedData;
			if (data == null)
			{
				AppCore.ShowMsg(string.Empty, true, null);
				return;
			}
			FormSearchPostalLog form = this.ShowSearchForm(data);
			await Task.Run(() => form.SearchStart(PostalLogSearchType.指定代码, PostalLogTimeStyle.全部, false, data.item_id.ToString()));
		}
		/// <summary>
		/// Passes the focused row's send_charac_no with search type 收件人.
		/// </summary>
		private async void BarSendSearchRive_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			PostalSearch data = this.gridPostals.GetFocusedData;
			if (data == null)
			{
				AppCore.ShowMsg(string.Empty, true, null);
				return;
			}
			FormSearchPostalLog form = this.ShowSearchForm(data);
			await Task.Run(() => form.SearchStart(PostalLogSearchType.收件人, PostalLogTimeStyle.全部, false, data.send_charac_no.ToString()));
		}
		/// <summary>
		/// Passes the focused row's send_charac_no with search type 发件人.
		/// </summary>
		private async void BarSendSearchSend_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			PostalSearch data = this.gridPostals.GetFocusedData;
			if (data == null)
			{
				AppCore.ShowMsg(string.Empty, true, null);
				return;
			}
			FormSearchPostalLog form = this.ShowSearchForm(data);
			await Task.Run(() => form.SearchStart(PostalLogSearchType.发件人, PostalLogTimeStyle.全部, false, data.send_charac_no.ToString()));
		}
		/// <summary>
		/// Passes the focused row's receive_charac_no with search type 收件人.
		/// </summary>
		private async void BarReveSearchReve_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			PostalSearch data = this.gridPostals.GetFocusedData;
			if (data == null)
			{
				AppCore.ShowMsg(string.Empty, true, null);
				return;
			}
			FormSearchPostalLog form = this.ShowSearchForm(data);
			await Task.Run(() => form.SearchStart(PostalLogSearchType.收件人, PostalLogTimeStyle.全部, false, data.receive_charac_no.ToString()));
		}
		/// <summary>
		/// Passes the focused row's receive_charac_no with search type 发件人.
		/// </summary>
		private async void BarReveSearchSend_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			PostalSearch data = this.gridPostals.GetFocusedData;
			if (data == null)
			{
				AppCore.ShowMsg(string.Empty, true, null);
				return;
			}
			FormSearchPostalLog form = this.ShowSearchForm(data);
			await Task.Run(() => form.SearchStart(PostalLogSearchType.发件人, PostalLogTimeStyle.全部, false, data.receive_charac_no.ToString()));
		}
		/// <summary>
		/// The "Checked" column is added first, so it shows to the left of the columns passed to
		/// AddColumns. Their array order is the display order, and each FieldName must match a
		/// PostalSearch property.
		/// </summary>
		private void SearchPostalLogEx_Load(object sender, EventArgs e)
		{
			this.gridPostals.View.Columns.Add(new GridColumnEx
			{
				FieldName = "Checked",
				AllowEdit = false,
				Width = 15,
				HAlignment = DevExpress.Utils.HorzAlignment.Default,
				Visible = true
			});
			DevExpressEx.Grids.GridEx<PostalSearch> gridEx = this.gridPostals;
			DevExpress.XtraGrid.Columns.GridColumn[] columns = new DevExpress.XtraGrid.Columns.GridColumn[]
			{
				new GridColumnEx
				{
					FieldName = "SendName",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "发件人",
					Width = 120
				},
				new GridColumnEx
				{
					FieldName = "charac_name",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "收件人",
					Visible = true,
					Width = 120
				},
				new GridColumnEx
				{
					FieldName = "ItemName",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "道具名称",
					Visible = true,
					Width = 200
				},
				new GridColumnEx
				{
					FieldName = "add_info",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "数量",
					Visible = true,
					Width = 80
				},
				new GridColumnEx
				{
					FieldName = "gold",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "金币",
					Width = 100,
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "Occ_TimeGrid",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "发送时间",
					Width = 250,
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "Receive_TimeGrid",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "接收时间",
					Width = 250,
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "delete_flag",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "领取",
					Width = 60,
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "upgrade",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "强化",
					Width = 60,
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "amplify_option",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "红字类型",
					Width = 100,
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "amplify_value",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "数值",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "seal_flag",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "封装",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "seperate_upgrade",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "锻造",
					Visible = true
				}
			};
			gridEx.AddColumns(columns);
		}
		/// <summary>
		/// The picker is modal. Only an OK result writes the chosen ItemCode into the search code
		/// box; cancelling keeps the current text.
		/// </summary>
		private void textPostalLogCodeNumber_ButtonClick(object sender, EventArgs e)
		{
			FormSelectPostalItem formSelectPostalItem = new FormSelectPostalItem
			{
				StartPosition = FormStartPosition.CenterParent,
				Text = "双击物品 选择代码",
				ShowPostalPan = false
			};
			if (formSelectPostalItem.ShowDialog() == DialogResult.OK)
			{
				this.textPostalLogCodeNumber.Text = formSelectPostalItem.SelectedItem.ItemCode.ToString();
			}
		}
		/// <summary>
		/// DeletePostals catches its own exceptions, so the control is always re-enabled once the
		/// delete ends.
		/// </summary>
		private async void BtnDelPostals_Click(object sender, EventArgs e)
		{
			this.SetPgState(true);
			await Task.Run(new Func<Task>(this.DeletePostals));
			this.SetPgState(false);
		}
		/// <summary>
		/// Same picker as for the search box, but it fills the code used by the 指定代码邮件 delete mode.
		/// </summary>
		private void textPostalItemIDDel_ButtonClick(object sender, EventArgs e)
		{
			FormSelectPostalItem formSelectPostalItem = new FormSelectPostalItem
			{
				StartPosition = FormStartPosition.CenterParent,
				Text = "双击物品 选择代码",
				ShowPostalPan = false
			};
			if (formSelectPostalItem.ShowDialog() == DialogResult.OK)
			{
				this.textPostalItemIDDel.Text = formSelectPostalItem.SelectedItem.ItemCode.ToString();
			}
		}
		/// <summary>
		/// barManager1 and popupMenu1 are created with the components container, so disposing it
		/// releases them too.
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
		/// Designer layout. BeginInit and EndInit, and SuspendLayout and ResumeLayout, bracket the
		/// property setting. Controls added later dock first, so panelControl1 takes the top 57
		/// pixels, progressPanel1 sits under it at 57, and panelControl2 fills the rest from 143.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchPostalLogEx));
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.textPostalItemIDDel = new DevExpress.XtraEditors.ButtonEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager((IContainer)this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.BarSendSearchSend = new DevExpress.XtraBars.BarButtonItem();
			this.BarSendSearchRive = new DevExpress.XtraBars.BarButtonItem();
			this.BarSearchItemCode = new DevExpress.XtraBars.BarButtonItem();
			this.MenuSearchSend = new DevExpress.XtraBars.BarSubItem();
			this.MenuSearchReve = new DevExpress.XtraBars.BarSubItem();
			this.BarReveSearchReve = new DevExpress.XtraBars.BarButtonItem();
			this.BarReveSearchSend = new DevExpress.XtraBars.BarButtonItem();
			this.textPostalLogCodeNumber = new DevExpress.XtraEditors.ButtonEdit();
			this.BtnDelPostals = new DevExpress.XtraEditors.SimpleButton();
			this.ComDelPostalStyle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.BtnSearchPostalLog = new DevExpress.XtraEditors.SimpleButton();
			this.ComPostalLogCharType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comPostalLogTimeType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.CheckIsgnoreDelete = new DevExpress.XtraEditors.CheckEdit();
			this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu((IContainer)this.components);
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			((ISupportInitialize)this.panelControl1).BeginInit();
			this.panelControl1.SuspendLayout();
			((ISupportInitialize)this.textPostalItemIDDel.Properties).BeginInit();
			((ISupportInitialize)this.barManager1).BeginInit();
			((ISupportInitialize)this.textPostalLogCodeNumber.Properties).BeginInit();
			((ISupportInitialize)this.ComDelPostalStyle.Properties).BeginInit();
			((ISupportInitialize)this.ComPostalLogCharType.Properties).BeginInit();
			((ISupportInitialize)this.comPostalLogTimeType.Properties).BeginInit();
			((ISupportInitialize)this.CheckIsgnoreDelete.Properties).BeginInit();
			((ISupportInitialize)this.popupMenu1).BeginInit();
			((ISupportInitialize)this.panelControl2).BeginInit();
			base.SuspendLayout();
			this.panelControl1.Controls.Add(this.textPostalItemIDDel);
			this.panelControl1.Controls.Add(this.textPostalLogCodeNumber);
			this.panelControl1.Controls.Add(this.BtnDelPostals);
			this.panelControl1.Controls.Add(this.ComDelPostalStyle);
			this.panelControl1.Controls.Add(this.BtnSearchPostalLog);
			this.panelControl1.Controls.Add(this.ComPostalLogCharType);
			this.panelControl1.Controls.Add(this.comPostalLogTimeType);
			this.panelControl1.Controls.Add(this.CheckIsgnoreDelete);
			this.panelControl1.Dock = DockStyle.Top;
			this.panelControl1.Location = new Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new Size(925, 57);
			this.panelControl1.TabIndex = 0;
			this.textPostalItemIDDel.Location = new Point(568, 15);
			this.textPostalItemIDDel.MenuManager = this.barManager1;
			this.textPostalItemIDDel.Name = "textPostalItemIDDel";
			this.textPostalItemIDDel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.textPostalItemIDDel.Size = new Size(67, 20);
			this.textPostalItemIDDel.TabIndex = 17;
			this.textPostalItemIDDel.Visible = false;
			this.textPostalItemIDDel.ButtonClick += this.textPostalItemIDDel_ButtonClick;
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[]
			{
				this.BarSendSearchSend,
				this.BarSendSearchRive,
				this.BarSearchItemCode,
				this.MenuSearchSend,
				this.MenuSearchReve,
				this.BarReveSearchSend,
				this.BarReveSearchReve
			});
			this.barManager1.MaxItemId = 8;
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new Size(925, 0);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(0, 368);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new Size(925, 0);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new Size(0, 368);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(925, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new Size(0, 368);
			this.BarSendSearchSend.Caption = "发件人";
			this.BarSendSearchSend.Id = 0;
			this.BarSendSearchSend.Name = "BarSendSearchSend";
			this.BarSendSearchSend.ItemClick += this.BarSendSearchSend_ItemClick;
			this.BarSendSearchRive.Caption = "收件人";
			this.BarSendSearchRive.Id = 1;
			this.BarSendSearchRive.Name = "BarSendSearchRive";
			this.BarSendSearchRive.ItemClick += this.BarSendSearchRive_ItemClick;
			this.BarSearchItemCode.Caption = "搜索 - 代码";
			this.BarSearchItemCode.Id = 2;
			this.BarSearchItemCode.ImageOptions.Image = (Image)resources.GetObject("BarSearchItemCode.ImageOptions.Image");
			this.BarSearchItemCode.Name = "BarSearchItemCode";
			this.BarSearchItemCode.ItemClick += this.BarSearchItemCode_ItemClick;
			this.MenuSearchSend.Caption = "菜单 发件人";
			this.MenuSearchSend.Id = 3;
			this.MenuSearchSend.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("MenuSearchSend.ImageOptions.SvgImage");
			this.MenuSearchSend.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
				new DevExpress.XtraBars.LinkPersistInfo(this.BarSendSearchRive),
				new DevExpress.XtraBars.LinkPersistInfo(this.BarSendSearchSend)
			});
			this.MenuSearchSend.Name = "MenuSearchSend";
			this.MenuSearchReve.Caption = "菜单 收件人";
			this.MenuSearchReve.Id = 4;
			this.MenuSearchReve.ImageOptions.Image = (Image)resources.GetObject("MenuSearchReve.ImageOptions.Image");
			this.MenuSearchReve.ImageOptions.LargeImage = (Image)resources.GetObject("MenuSearchReve.ImageOptions.LargeImage");
			this.MenuSearchReve.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
				new DevExpress.XtraBars.LinkPersistInfo(this.BarReveSearchReve),
				new DevExpress.XtraBars.LinkPersistInfo(this.BarReveSearchSend)
			});
			this.MenuSearchReve.Name = "MenuSearchReve";
			this.BarReveSearchReve.Caption = "收件人";
			this.BarReveSearchReve.Id = 7;
			this.BarReveSearchReve.Name = "BarReveSearchReve";
			this.BarReveSearchReve.ItemClick += this.BarReveSearchReve_ItemClick;
			this.BarReveSearchSend.Caption = "发件人";
			this.BarReveSearchSend.Id = 6;
			this.BarReveSearchSend.Name = "BarReveSearchSend";
			this.BarReveSearchSend.ItemClick += this.BarReveSearchSend_ItemClick;
			this.textPostalLogCodeNumber.Location = new Point(285, 17);
			this.textPostalLogCodeNumber.Name = "textPostalLogCodeNumber";
			this.textPostalLogCodeNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.textPostalLogCodeNumber.Size = new Size(75, 20);
			this.textPostalLogCodeNumber.TabIndex = 16;
			this.textPostalLogCodeNumber.ButtonClick += this.textPostalLogCodeNumber_ButtonClick;
			this.BtnDelPostals.Location = new Point(567, 14);
			this.BtnDelPostals.Name = "BtnDelPostals";
			this.BtnDelPostals.Size = new Size(75, 23);
			this.BtnDelPostals.TabIndex = 14;
			this.BtnDelPostals.Text = "删除";
			this.BtnDelPostals.Click += this.BtnDelPostals_Click;
			this.ComDelPostalStyle.EditValue = "列表选中邮件";
			this.ComDelPostalStyle.Location = new Point(447, 16);
			this.ComDelPostalStyle.Name = "ComDelPostalStyle";
			this.ComDelPostalStyle.Properties.AllowFocused = false;
			this.ComDelPostalStyle.Properties.Appearance.Options.UseTextOptions = true;
			this.ComDelPostalStyle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.ComDelPostalStyle.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.ComDelPostalStyle.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.ComDelPostalStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.ComDelPostalStyle.Properties.Items.AddRange(new object[]
			{
				"列表选中邮件",
				"选中角色邮件",
				"指定代码邮件",
				"全服空邮件",
				"全服邮件"
			});
			this.ComDelPostalStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComDelPostalStyle.Size = new Size(114, 20);
			this.ComDelPostalStyle.TabIndex = 13;
			this.BtnSearchPostalLog.Location = new Point(365, 15);
			this.BtnSearchPostalLog.Name = "BtnSearchPostalLog";
			this.BtnSearchPostalLog.Size = new Size(75, 23);
			this.BtnSearchPostalLog.TabIndex = 12;
			this.BtnSearchPostalLog.Text = "查询";
			this.BtnSearchPostalLog.Click += this.BtnSearchPostalLog_Click;
			this.ComPostalLogCharType.EditValue = "收件人";
			this.ComPostalLogCharType.Location = new Point(195, 17);
			this.ComPostalLogCharType.Name = "ComPostalLogCharType";
			this.ComPostalLogCharType.Properties.AllowFocused = false;
			this.ComPostalLogCharType.Properties.Appearance.Options.UseTextOptions = true;
			this.ComPostalLogCharType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.ComPostalLogCharType.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.ComPostalLogCharType.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.ComPostalLogCharType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.ComPostalLogCharType.Properties.Items.AddRange(new object[]
			{
				"收件人",
				"发件人",
				"指定代码",
				"全部"
			});
			this.ComPostalLogCharType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ComPostalLogCharType.Size = new Size(86, 20);
			this.ComPostalLogCharType.TabIndex = 10;
			this.comPostalLogTimeType.EditValue = "全部";
			this.comPostalLogTimeType.Location = new Point(104, 17);
			this.comPostalLogTimeType.Name = "comPostalLogTimeType";
			this.comPostalLogTimeType.Properties.AllowFocused = false;
			this.comPostalLogTimeType.Properties.Appearance.Options.UseTextOptions = true;
			this.comPostalLogTimeType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comPostalLogTimeType.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.comPostalLogTimeType.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.comPostalLogTimeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comPostalLogTimeType.Properties.Items.AddRange(new object[]
			{
				"全部",
				"今天",
				"昨天",
				"一周内",
				"一月内"
			});
			this.comPostalLogTimeType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comPostalLogTimeType.Size = new Size(86, 20);
			this.comPostalLogTimeType.TabIndex = 9;
			this.CheckIsgnoreDelete.Location = new Point(17, 17);
			this.CheckIsgnoreDelete.Name = "CheckIsgnoreDelete";
			this.CheckIsgnoreDelete.Properties.Caption = "过滤已领取";
			this.CheckIsgnoreDelete.Size = new Size(83, 20);
			this.CheckIsgnoreDelete.TabIndex = 8;
			this.progressPanel1.Appearance.BackColor = Color.Transparent;
			this.progressPanel1.Appearance.Options.UseBackColor = true;
			this.progressPanel1.Dock = DockStyle.Top;
			this.progressPanel1.Location = new Point(0, 57);
			this.progressPanel1.Name = "progressPanel1";
			this.progressPanel1.Size = new Size(925, 86);
			this.progressPanel1.TabIndex = 2;
			this.progressPanel1.Text = "progressPanel1";
			this.progressPanel1.Visible = false;
			this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[]
			{
				new DevExpress.XtraBars.LinkPersistInfo(this.MenuSearchSend),
				new DevExpress.XtraBars.LinkPersistInfo(this.MenuSearchReve, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.BarSearchItemCode, true)
			});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			this.panelControl2.Dock = DockStyle.Fill;
			this.panelControl2.Location = new Point(0, 143);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new Size(925, 225);
			this.panelControl2.TabIndex = 7;
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.panelControl2);
			base.Controls.Add(this.progressPanel1);
			base.Controls.Add(this.panelControl1);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.Name = "SearchPostalLogEx";
			base.Size = new Size(925, 368);
			base.Load += new EventHandler(this.SearchPostalLogEx_Load);
			((ISupportInitialize)this.panelControl1).EndInit();
			this.panelControl1.ResumeLayout(false);
			((ISupportInitialize)this.textPostalItemIDDel.Properties).EndInit();
			((ISupportInitialize)this.barManager1).EndInit();
			((ISupportInitialize)this.textPostalLogCodeNumber.Properties).EndInit();
			((ISupportInitialize)this.ComDelPostalStyle.Properties).EndInit();
			((ISupportInitialize)this.ComPostalLogCharType.Properties).EndInit();
			((ISupportInitialize)this.comPostalLogTimeType.Properties).EndInit();
			((ISupportInitialize)this.CheckIsgnoreDelete.Properties).EndInit();
			((ISupportInitialize)this.popupMenu1).EndInit();
			((ISupportInitialize)this.panelControl2).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
