/*
 * Lets the user create or edit an OnLineSendSetting. The setting holds two mail templates, one for
 * online players and one for the 天选之人 picks, and a 默认 or 自定义 scheme chosen on the top navigation
 * bar. In the custom scheme, items of each kind are kept in onlineItems and heavenItems, and one
 * grid shows whichever list ComGameType selects. Load fills Item with defaults when it is null,
 * binds or copies its fields into the controls, and in update mode reads the existing items from
 * gmtool_2021. Save copies the text fields back, validates, and writes the setting and its items
 * through SqlSugar. The caller must set Item and IsUpdate before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraWaitForm;
using DevExpressEx;
using DevExpressEx.Grids;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Properties;
using GMTool.UI.Exui;
using SqlSugar;

namespace GMTool.UI.Dock.OnlineSendPostal
{
	public partial class FormAddonLineSendPostalSetting : XtraForm
	{
		/// <summary>
		/// Shared grid for both custom item lists; the constructor places it inside groupControl2,
		/// so it is only visible in the custom scheme.
		/// </summary>
		private GridEx<GameItem> gameItemGrid = new GridEx<GameItem>
		{
			Dock = DockStyle.Fill
		};

		/// <summary>
		/// Items of kind 在线福利自定义; replaced from the database by LoadGameItems in update mode, and
		/// inserted on save with FromId set to the setting's Id.
		/// </summary>
		private List<GameItem> onlineItems = new List<GameItem>();

		/// <summary>
		/// Items of kind 天选之人自定义, handled the same way as onlineItems.
		/// </summary>
		private List<GameItem> heavenItems = new List<GameItem>();

		/// <summary>
		/// Overlay over groupControl2, shown while the grid switches lists and while the add-item
		/// dialog is open.
		/// </summary>
		private ProgressPanel progressPanel1 = new ProgressPanel
		{
			Dock = DockStyle.Fill
		};

		private IContainer components = null;

		private OfficeNavigationBar NavBarTop;

		private NavigationBarItem navigationBarItem1;

		private NavigationBarItem navigationBarItem2;

		private GroupControl groupControl1;

		private BarManager barManager2;

		private Bar Tools;

		private BarEditItem ComGameType;

		private RepositoryItemComboBox repositoryItemComboBox1;

		private BarButtonItem barButtonItem1;

		private SplitterControl splitterControl1;

		private SimpleButton ButtonSave;

		private BarDockControl barDockControl2;

		private BarDockControl barDockControl3;

		private BarDockControl barDockControl4;

		private BarDockControl barDockControl5;

		private GroupControl groupControl2;

		private BarDockControl barDockControl6;

		private BarDockControl barDockControl7;

		private BarDockControl barDockControl8;

		private BarDockControl barDockControl9;

		private GroupControl groupControl3;

		private GroupControl groupControl6;

		private MemoEdit SendText1;

		private TextEdit SendTitle1;

		private GroupControl groupControl5;

		private LabelControl labelControl1;

		private TextNumber SendNumber1;

		private ComboBoxEdit DayPostalStyle1;

		private SplitterControl splitterControl2;

		private GroupControl groupControl4;

		private GroupControl groupControl7;

		private MemoEdit SendText2;

		private TextEdit SendTitle2;

		private GroupControl groupControl8;

		private LabelControl labelControl2;

		private TextNumber SendNumber2;

		private ComboBoxEdit DayPostalStyle2;

		private TimeEdit SendTime;

		private CheckEdit IsSendOnLineCharacs;

		private LabelControl labelControl3;

		private LabelControl labelControl4;

		private CheckEdit CheckDummy;

		private CheckEdit IsSendHeaven;

		private LabelControl labelControl6;

		private TextNumber Lev2;

		private LabelControl labelControl5;

		private TextNumber Lev1;

		private LabelControl labelControl7;

		private TextNumber SendHeavenNumber;

		private LabelControl labelControl8;

		private PopupMenu popupMenu1;

		private BarButtonItem BarDeleteCheckedGameItems;

		private CheckEdit IsDayCycle;

		/// <summary>
		/// Setting being edited. Checkbox, level and count fields are data-bound to controls, while
		/// titles, texts, time and styles are copied back only in ButtonSave_Click.
		/// </summary>
		public OnLineSendSetting Item { get; set; }

		/// <summary>
		/// Chooses whether Load queries existing items and whether Save deletes, reinserts and
		/// updates, or inserts a new row; read only when those run.
		/// </summary>
		public bool IsUpdate { get; set; }

		public FormAddonLineSendPostalSetting()
		{
			InitializeComponent();
			NavBarTop.SelectedItemChanged += NavBarTop_SelectedItemChanged;
			DayPostalStyle1.SelectedIndexChanged += DayPostalStyle1_SelectedIndexChanged;
			DayPostalStyle2.SelectedIndexChanged += DayPostalStyle2_SelectedIndexChanged;
			Load += FormAddonLineSendPostalSetting_Load;
			// The selection handler is attached above, so when this changes the selection the
			// default-scheme visibility is applied at once.
			NavBarTop.SelectedItem = NavBarTop.Items[0];
			groupControl2.Controls.Add(gameItemGrid);
			// Gives the grid an empty data source until Load picks one of the two lists.
			gameItemGrid.SetDatas(new List<GameItem>());
			RepositoryItemComboBox repositoryItemComboBox = (RepositoryItemComboBox)ComGameType.Edit;
			repositoryItemComboBox.SelectedIndexChanged += ComGameType_SelectedIndexChanged;
			// These texts must equal GameItemStyle member names, because NowItemType parses the
			// combo value with Enum.Parse and throws on any mismatch.
			repositoryItemComboBox.Items.Add("在线福利自定义");
			repositoryItemComboBox.Items.Add("天选之人自定义");
			ComGameType.EditValue = "在线福利自定义";
			groupControl2.Controls.Add(progressPanel1);
			gameItemGrid.View.DoubleClick += GridView_DoubleClick;
			gameItemGrid.PoupMenuEx = popupMenu1;
			if (IsUpdate)
			{
				Text = "修改发放方案";
			}
		}

		/// <summary>
		/// Opens FormAddGameItem in update mode on the focused row. On OK only the grid is
		/// refreshed and neither list is touched here. It returns a completed task so the
		/// double-click handler can await it.
		/// </summary>
		private Task EditFocusedGameItem()
		{
			GameItem focusedItem = gameItemGrid.GetFocusedData;
			if (focusedItem == null)
			{
				AppCore.ShowMsg("", false, null);
			}
			else if (new FormAddGameItem
			{
				StartPosition = FormStartPosition.CenterParent,
				IsUpdate = true,
				GameItem = focusedItem
			}.ShowDialog() == DialogResult.OK)
			{
				gameItemGrid.RefDatas();
			}
			return Task.CompletedTask;
		}

		/// <summary>
		/// Parses the combo's current text; a null or non-member EditValue makes this throw.
		/// </summary>
		private GameItemStyle NowItemType => (GameItemStyle)Enum.Parse(typeof(GameItemStyle), ComGameType.EditValue.ToString());

		/// <summary>
		/// Points the grid at the list for the current kind; called through Task.Run from the
		/// ComGameType handler.
		/// </summary>
		private Task LoadGridDatas()
		{
			if (NowItemType == GameItemStyle.在线福利自定义)
			{
				gameItemGrid.SetDatas(onlineItems);
			}
			else
			{
				gameItemGrid.SetDatas(heavenItems);
			}
			return Task.CompletedTask;
		}

		/// <summary>
		/// The count box and its label show only for 随机挑选, the one case in which Save checks
		/// SendNumber1.
		/// </summary>
		private void DayPostalStyle1_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool isRandom = DevExtend.ToEnum<DayPostalStyle>(DayPostalStyle1) == DayPostalStyle.随机挑选;
			SendNumber1.Visible = isRandom;
			labelControl1.Visible = isRandom;
		}

		private void DayPostalStyle2_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool isRandom = DevExtend.ToEnum<DayPostalStyle>(DayPostalStyle2) == DayPostalStyle.随机挑选;
			SendNumber2.Visible = isRandom;
			labelControl2.Visible = isRandom;
		}

		/// <summary>
		/// The first navigation item means 默认 and any other means 自定义; Load uses the setter to
		/// restore Item.SendStyle.
		/// </summary>
		private OnLineSendStyle NowOnLineSendStyle
		{
			get
			{
				if (NavBarTop.SelectedItem == NavBarTop.Items[0])
				{
					return OnLineSendStyle.默认;
				}
				return OnLineSendStyle.自定义;
			}
			set
			{
				if (value == OnLineSendStyle.默认)
				{
					NavBarTop.SelectedItem = NavBarTop.Items[0];
				}
				else
				{
					NavBarTop.SelectedItem = NavBarTop.Items[1];
				}
			}
		}

		/// <summary>
		/// Decided by caption text, which must match navigationBarItem2.Text. The custom scheme
		/// shows the item grid and hides both 发放方式 groups; any other item does the reverse.
		/// </summary>
		private void NavBarTop_SelectedItemChanged(object sender, NavigationBarItemEventArgs e)
		{
			groupControl2.Visible = e.Item.Text == "自定义方案";
			groupControl5.Visible = e.Item.Text != "自定义方案";
			groupControl8.Visible = e.Item.Text != "自定义方案";
		}

		/// <summary>
		/// The new item is stamped with the current kind and appended to the matching list. Cancel
		/// adds nothing, and the dialog is disposed in both cases.
		/// </summary>
		private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormAddGameItem formAddGameItem = new FormAddGameItem
			{
				StartPosition = FormStartPosition.CenterParent
			};
			progressPanel1.Visible = true;
			if (formAddGameItem.ShowDialog() == DialogResult.OK)
			{
				try
				{
					formAddGameItem.GameItem.ItemStyle = NowItemType;
					if (NowItemType == GameItemStyle.在线福利自定义)
					{
						onlineItems.Add(formAddGameItem.GameItem);
					}
					else
					{
						heavenItems.Add(formAddGameItem.GameItem);
					}
					gameItemGrid.RefDatas();
				}
				catch (Exception ex)
				{
					AppCore.ShowMsg("添加道具时发生错误：" + ex.Message, true, null);
				}
			}
			formAddGameItem.Dispose();
			progressPanel1.Visible = false;
		}

		/// <summary>
		/// Removes checked rows only from the list of the current kind. An empty selection shows a
		/// message and changes nothing.
		/// </summary>
		private void BarDeleteCheckedGameItems_ItemClick(object sender, ItemClickEventArgs e)
		{
			List<GameItem> checkedItems = gameItemGrid.GetCheckedDatas();
			if (checkedItems.Count == 0)
			{
				AppCore.ShowMsg("", true, null);
				return;
			}
			if (NowItemType == GameItemStyle.在线福利自定义)
			{
				foreach (GameItem data in checkedItems)
				{
					onlineItems.Remove(data);
				}
			}
			else
			{
				foreach (GameItem data in checkedItems)
				{
					heavenItems.Remove(data);
				}
			}
			gameItemGrid.RefDatas();
		}

		/// <summary>
		/// Disposes the designer container that owns the TextNumber editors, the bar manager and
		/// the popup menu.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddonLineSendPostalSetting));
			this.NavBarTop = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
			this.navigationBarItem1 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			this.navigationBarItem2 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.SendHeavenNumber = new GMTool.UI.Exui.TextNumber(this.components);
			this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
			this.Tools = new DevExpress.XtraBars.Bar();
			this.ComGameType = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl9 = new DevExpress.XtraBars.BarDockControl();
			this.BarDeleteCheckedGameItems = new DevExpress.XtraBars.BarButtonItem();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.Lev2 = new GMTool.UI.Exui.TextNumber(this.components);
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.Lev1 = new GMTool.UI.Exui.TextNumber(this.components);
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.CheckDummy = new DevExpress.XtraEditors.CheckEdit();
			this.IsSendHeaven = new DevExpress.XtraEditors.CheckEdit();
			this.IsSendOnLineCharacs = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.SendTime = new DevExpress.XtraEditors.TimeEdit();
			this.ButtonSave = new DevExpress.XtraEditors.SimpleButton();
			this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
			this.SendText1 = new DevExpress.XtraEditors.MemoEdit();
			this.SendTitle1 = new DevExpress.XtraEditors.TextEdit();
			this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.SendNumber1 = new GMTool.UI.Exui.TextNumber(this.components);
			this.DayPostalStyle1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
			this.SendText2 = new DevExpress.XtraEditors.MemoEdit();
			this.SendTitle2 = new DevExpress.XtraEditors.TextEdit();
			this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.SendNumber2 = new GMTool.UI.Exui.TextNumber(this.components);
			this.DayPostalStyle2 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.IsDayCycle = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.NavBarTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SendHeavenNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Lev2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Lev1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckDummy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IsSendHeaven.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IsSendOnLineCharacs.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SendTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
			this.groupControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SendText1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SendTitle1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SendNumber1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DayPostalStyle1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
			this.groupControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SendText2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SendTitle2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
			this.groupControl8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SendNumber2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DayPostalStyle2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IsDayCycle.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// NavBarTop
			// 
			this.NavBarTop.AnimateItemPressing = false;
			this.NavBarTop.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 12F);
			this.NavBarTop.AppearanceItem.Normal.Options.UseFont = true;
			this.NavBarTop.AutoSize = false;
			this.NavBarTop.BackColor = System.Drawing.Color.Transparent;
			this.NavBarTop.Cursor = System.Windows.Forms.Cursors.Hand;
			this.NavBarTop.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.TouchUIOnly;
			this.NavBarTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.NavBarTop.Font = new System.Drawing.Font("微软雅黑", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.NavBarTop.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.navigationBarItem1,
            this.navigationBarItem2});
			this.NavBarTop.Location = new System.Drawing.Point(0, 0);
			this.NavBarTop.Name = "NavBarTop";
			this.NavBarTop.Size = new System.Drawing.Size(1053, 30);
			this.NavBarTop.TabIndex = 25;
			this.NavBarTop.Text = "officeNavigationBar1";
			this.NavBarTop.ViewMode = DevExpress.XtraBars.Navigation.OfficeNavigationBarViewMode.OutlookDayViewCaptionContent;
			// 
			// navigationBarItem1
			// 
			this.navigationBarItem1.Name = "navigationBarItem1";
			this.navigationBarItem1.Text = "默认方案";
			// 
			// navigationBarItem2
			// 
			this.navigationBarItem2.Name = "navigationBarItem2";
			this.navigationBarItem2.Text = "自定义方案";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.IsDayCycle);
			this.groupControl1.Controls.Add(this.labelControl7);
			this.groupControl1.Controls.Add(this.SendHeavenNumber);
			this.groupControl1.Controls.Add(this.labelControl8);
			this.groupControl1.Controls.Add(this.labelControl6);
			this.groupControl1.Controls.Add(this.Lev2);
			this.groupControl1.Controls.Add(this.labelControl5);
			this.groupControl1.Controls.Add(this.Lev1);
			this.groupControl1.Controls.Add(this.labelControl4);
			this.groupControl1.Controls.Add(this.CheckDummy);
			this.groupControl1.Controls.Add(this.IsSendHeaven);
			this.groupControl1.Controls.Add(this.IsSendOnLineCharacs);
			this.groupControl1.Controls.Add(this.labelControl3);
			this.groupControl1.Controls.Add(this.SendTime);
			this.groupControl1.Controls.Add(this.ButtonSave);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupControl1.Location = new System.Drawing.Point(0, 568);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(1053, 115);
			this.groupControl1.TabIndex = 26;
			this.groupControl1.Text = "选项";
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(377, 79);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(132, 14);
			this.labelControl7.TabIndex = 13;
			this.labelControl7.Text = "位在线玩家作为天选之人";
			// 
			// SendHeavenNumber
			// 
			this.SendHeavenNumber.EditValue = "1";
			this.SendHeavenNumber.Location = new System.Drawing.Point(337, 75);
			this.SendHeavenNumber.MenuManager = this.barManager2;
			this.SendHeavenNumber.Name = "SendHeavenNumber";
			this.SendHeavenNumber.Size = new System.Drawing.Size(34, 20);
			this.SendHeavenNumber.TabIndex = 12;
			// 
			// barManager2
			// 
			this.barManager2.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.Tools});
			this.barManager2.DockControls.Add(this.barDockControl2);
			this.barManager2.DockControls.Add(this.barDockControl3);
			this.barManager2.DockControls.Add(this.barDockControl4);
			this.barManager2.DockControls.Add(this.barDockControl5);
			this.barManager2.Form = this.groupControl2;
			this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ComGameType,
            this.barButtonItem1,
            this.BarDeleteCheckedGameItems});
			this.barManager2.MaxItemId = 3;
			this.barManager2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
			// 
			// Tools
			// 
			this.Tools.BarName = "Tools";
			this.Tools.DockCol = 0;
			this.Tools.DockRow = 0;
			this.Tools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.Tools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ComGameType, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.Tools.OptionsBar.AllowQuickCustomization = false;
			this.Tools.OptionsBar.DrawDragBorder = false;
			this.Tools.OptionsBar.RotateWhenVertical = false;
			this.Tools.OptionsBar.UseWholeRow = true;
			this.Tools.Text = "Tools";
			// 
			// ComGameType
			// 
			this.ComGameType.Caption = "福利类型:";
			this.ComGameType.Edit = this.repositoryItemComboBox1;
			this.ComGameType.Id = 0;
			this.ComGameType.Name = "ComGameType";
			this.ComGameType.Size = new System.Drawing.Size(200, 0);
			// 
			// repositoryItemComboBox1
			// 
			this.repositoryItemComboBox1.AutoHeight = false;
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Caption = "添加道具";
			this.barButtonItem1.Id = 1;
			this.barButtonItem1.ImageOptions.Image = GMTool.Properties.Resources.VSO_Add_thinLightGrayHalo_16x;
			this.barButtonItem1.Name = "barButtonItem1";
			this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
			// 
			// barDockControl2
			// 
			this.barDockControl2.CausesValidation = false;
			this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControl2.Location = new System.Drawing.Point(2, 27);
			this.barDockControl2.Manager = this.barManager2;
			this.barDockControl2.Size = new System.Drawing.Size(1049, 28);
			// 
			// barDockControl3
			// 
			this.barDockControl3.CausesValidation = false;
			this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControl3.Location = new System.Drawing.Point(2, 204);
			this.barDockControl3.Manager = this.barManager2;
			this.barDockControl3.Size = new System.Drawing.Size(1049, 0);
			// 
			// barDockControl4
			// 
			this.barDockControl4.CausesValidation = false;
			this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControl4.Location = new System.Drawing.Point(2, 55);
			this.barDockControl4.Manager = this.barManager2;
			this.barDockControl4.Size = new System.Drawing.Size(0, 149);
			// 
			// barDockControl5
			// 
			this.barDockControl5.CausesValidation = false;
			this.barDockControl5.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControl5.Location = new System.Drawing.Point(1051, 55);
			this.barDockControl5.Manager = this.barManager2;
			this.barDockControl5.Size = new System.Drawing.Size(0, 149);
			// 
			// groupControl2
			// 
			this.groupControl2.AppearanceCaption.ForeColor = System.Drawing.Color.Red;
			this.groupControl2.AppearanceCaption.Options.UseForeColor = true;
			this.groupControl2.Controls.Add(this.barDockControl6);
			this.groupControl2.Controls.Add(this.barDockControl7);
			this.groupControl2.Controls.Add(this.barDockControl8);
			this.groupControl2.Controls.Add(this.barDockControl9);
			this.groupControl2.Controls.Add(this.barDockControl4);
			this.groupControl2.Controls.Add(this.barDockControl5);
			this.groupControl2.Controls.Add(this.barDockControl3);
			this.groupControl2.Controls.Add(this.barDockControl2);
			this.groupControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupControl2.Location = new System.Drawing.Point(0, 362);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(1053, 206);
			this.groupControl2.TabIndex = 27;
			this.groupControl2.Text = "自定义方案 发放物品列表";
			// 
			// barDockControl6
			// 
			this.barDockControl6.CausesValidation = false;
			this.barDockControl6.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControl6.Location = new System.Drawing.Point(2, 55);
			this.barDockControl6.Manager = this.barManager2;
			this.barDockControl6.Size = new System.Drawing.Size(0, 149);
			// 
			// barDockControl7
			// 
			this.barDockControl7.CausesValidation = false;
			this.barDockControl7.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControl7.Location = new System.Drawing.Point(1051, 55);
			this.barDockControl7.Manager = this.barManager2;
			this.barDockControl7.Size = new System.Drawing.Size(0, 149);
			// 
			// barDockControl8
			// 
			this.barDockControl8.CausesValidation = false;
			this.barDockControl8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControl8.Location = new System.Drawing.Point(2, 204);
			this.barDockControl8.Manager = this.barManager2;
			this.barDockControl8.Size = new System.Drawing.Size(1049, 0);
			// 
			// barDockControl9
			// 
			this.barDockControl9.CausesValidation = false;
			this.barDockControl9.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControl9.Location = new System.Drawing.Point(2, 55);
			this.barDockControl9.Manager = this.barManager2;
			this.barDockControl9.Size = new System.Drawing.Size(1049, 0);
			// 
			// BarDeleteCheckedGameItems
			// 
			this.BarDeleteCheckedGameItems.Caption = "删除选中";
			this.BarDeleteCheckedGameItems.Id = 2;
			this.BarDeleteCheckedGameItems.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarDeleteCheckedGameItems.ImageOptions.SvgImage")));
			this.BarDeleteCheckedGameItems.Name = "BarDeleteCheckedGameItems";
			this.BarDeleteCheckedGameItems.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarDeleteCheckedGameItems_ItemClick);
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(273, 78);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(60, 14);
			this.labelControl8.TabIndex = 11;
			this.labelControl8.Text = "随机挑选：";
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(223, 79);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(12, 14);
			this.labelControl6.TabIndex = 10;
			this.labelControl6.Text = "级";
			// 
			// Lev2
			// 
			this.Lev2.EditValue = "100";
			this.Lev2.Location = new System.Drawing.Point(183, 76);
			this.Lev2.MenuManager = this.barManager2;
			this.Lev2.Name = "Lev2";
			this.Lev2.Size = new System.Drawing.Size(34, 20);
			this.Lev2.TabIndex = 9;
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(165, 79);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(12, 14);
			this.labelControl5.TabIndex = 8;
			this.labelControl5.Text = "一";
			// 
			// Lev1
			// 
			this.Lev1.EditValue = "1";
			this.Lev1.Location = new System.Drawing.Point(125, 75);
			this.Lev1.MenuManager = this.barManager2;
			this.Lev1.Name = "Lev1";
			this.Lev1.Size = new System.Drawing.Size(34, 20);
			this.Lev1.TabIndex = 7;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(61, 78);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(60, 14);
			this.labelControl4.TabIndex = 6;
			this.labelControl4.Text = "发放等级：";
			// 
			// CheckDummy
			// 
			this.CheckDummy.Location = new System.Drawing.Point(507, 41);
			this.CheckDummy.MenuManager = this.barManager2;
			this.CheckDummy.Name = "CheckDummy";
			this.CheckDummy.Properties.Caption = "过滤假人";
			this.CheckDummy.Size = new System.Drawing.Size(80, 20);
			this.CheckDummy.TabIndex = 5;
			// 
			// IsSendHeaven
			// 
			this.IsSendHeaven.Location = new System.Drawing.Point(393, 41);
			this.IsSendHeaven.MenuManager = this.barManager2;
			this.IsSendHeaven.Name = "IsSendHeaven";
			this.IsSendHeaven.Properties.Caption = "发放天选之人";
			this.IsSendHeaven.Size = new System.Drawing.Size(108, 20);
			this.IsSendHeaven.TabIndex = 4;
			// 
			// IsSendOnLineCharacs
			// 
			this.IsSendOnLineCharacs.Location = new System.Drawing.Point(274, 41);
			this.IsSendOnLineCharacs.MenuManager = this.barManager2;
			this.IsSendOnLineCharacs.Name = "IsSendOnLineCharacs";
			this.IsSendOnLineCharacs.Properties.Caption = "发放在线玩家";
			this.IsSendOnLineCharacs.Size = new System.Drawing.Size(108, 20);
			this.IsSendOnLineCharacs.TabIndex = 3;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(61, 44);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(60, 14);
			this.labelControl3.TabIndex = 2;
			this.labelControl3.Text = "发放时间：";
			// 
			// SendTime
			// 
			this.SendTime.EditValue = new System.DateTime(2021, 3, 2, 0, 0, 0, 0);
			this.SendTime.Location = new System.Drawing.Point(127, 41);
			this.SendTime.MenuManager = this.barManager2;
			this.SendTime.Name = "SendTime";
			this.SendTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.SendTime.Size = new System.Drawing.Size(125, 20);
			this.SendTime.TabIndex = 1;
			// 
			// ButtonSave
			// 
			this.ButtonSave.Location = new System.Drawing.Point(808, 44);
			this.ButtonSave.Name = "ButtonSave";
			this.ButtonSave.Size = new System.Drawing.Size(224, 48);
			this.ButtonSave.TabIndex = 0;
			this.ButtonSave.Text = "保存";
			this.ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
			// 
			// splitterControl1
			// 
			this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterControl1.Location = new System.Drawing.Point(0, 352);
			this.splitterControl1.Name = "splitterControl1";
			this.splitterControl1.Size = new System.Drawing.Size(1053, 10);
			this.splitterControl1.TabIndex = 29;
			this.splitterControl1.TabStop = false;
			// 
			// groupControl3
			// 
			this.groupControl3.AppearanceCaption.ForeColor = System.Drawing.Color.Red;
			this.groupControl3.AppearanceCaption.Options.UseForeColor = true;
			this.groupControl3.Controls.Add(this.groupControl6);
			this.groupControl3.Controls.Add(this.groupControl5);
			this.groupControl3.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupControl3.Location = new System.Drawing.Point(0, 30);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(509, 322);
			this.groupControl3.TabIndex = 31;
			this.groupControl3.Text = "在线玩家福利";
			// 
			// groupControl6
			// 
			this.groupControl6.Controls.Add(this.SendText1);
			this.groupControl6.Controls.Add(this.SendTitle1);
			this.groupControl6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl6.Location = new System.Drawing.Point(2, 98);
			this.groupControl6.Name = "groupControl6";
			this.groupControl6.Size = new System.Drawing.Size(505, 222);
			this.groupControl6.TabIndex = 1;
			this.groupControl6.Text = "邮件书信内容";
			// 
			// SendText1
			// 
			this.SendText1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SendText1.Location = new System.Drawing.Point(2, 47);
			this.SendText1.MenuManager = this.barManager2;
			this.SendText1.Name = "SendText1";
			this.SendText1.Size = new System.Drawing.Size(501, 173);
			this.SendText1.TabIndex = 1;
			// 
			// SendTitle1
			// 
			this.SendTitle1.Dock = System.Windows.Forms.DockStyle.Top;
			this.SendTitle1.Location = new System.Drawing.Point(2, 27);
			this.SendTitle1.MenuManager = this.barManager2;
			this.SendTitle1.Name = "SendTitle1";
			this.SendTitle1.Size = new System.Drawing.Size(501, 20);
			this.SendTitle1.TabIndex = 0;
			// 
			// groupControl5
			// 
			this.groupControl5.Controls.Add(this.labelControl1);
			this.groupControl5.Controls.Add(this.SendNumber1);
			this.groupControl5.Controls.Add(this.DayPostalStyle1);
			this.groupControl5.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupControl5.Location = new System.Drawing.Point(2, 27);
			this.groupControl5.Name = "groupControl5";
			this.groupControl5.Size = new System.Drawing.Size(505, 71);
			this.groupControl5.TabIndex = 0;
			this.groupControl5.Text = "发放方式";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(284, 40);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(36, 14);
			this.labelControl1.TabIndex = 2;
			this.labelControl1.Text = "份道具";
			this.labelControl1.Visible = false;
			// 
			// SendNumber1
			// 
			this.SendNumber1.Location = new System.Drawing.Point(178, 37);
			this.SendNumber1.Name = "SendNumber1";
			this.SendNumber1.Size = new System.Drawing.Size(100, 20);
			this.SendNumber1.TabIndex = 1;
			this.SendNumber1.Visible = false;
			// 
			// DayPostalStyle1
			// 
			this.DayPostalStyle1.Location = new System.Drawing.Point(16, 37);
			this.DayPostalStyle1.Name = "DayPostalStyle1";
			this.DayPostalStyle1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.DayPostalStyle1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.DayPostalStyle1.Size = new System.Drawing.Size(156, 20);
			this.DayPostalStyle1.TabIndex = 0;
			// 
			// splitterControl2
			// 
			this.splitterControl2.Location = new System.Drawing.Point(509, 30);
			this.splitterControl2.Name = "splitterControl2";
			this.splitterControl2.Size = new System.Drawing.Size(10, 322);
			this.splitterControl2.TabIndex = 32;
			this.splitterControl2.TabStop = false;
			// 
			// groupControl4
			// 
			this.groupControl4.AppearanceCaption.ForeColor = System.Drawing.Color.Red;
			this.groupControl4.AppearanceCaption.Options.UseForeColor = true;
			this.groupControl4.Controls.Add(this.groupControl7);
			this.groupControl4.Controls.Add(this.groupControl8);
			this.groupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl4.Location = new System.Drawing.Point(519, 30);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Size = new System.Drawing.Size(534, 322);
			this.groupControl4.TabIndex = 33;
			this.groupControl4.Text = "天选之人  (从在线玩家随机挑选玩家)";
			// 
			// groupControl7
			// 
			this.groupControl7.Controls.Add(this.SendText2);
			this.groupControl7.Controls.Add(this.SendTitle2);
			this.groupControl7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl7.Location = new System.Drawing.Point(2, 98);
			this.groupControl7.Name = "groupControl7";
			this.groupControl7.Size = new System.Drawing.Size(530, 222);
			this.groupControl7.TabIndex = 3;
			this.groupControl7.Text = "邮件书信内容";
			// 
			// SendText2
			// 
			this.SendText2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SendText2.Location = new System.Drawing.Point(2, 47);
			this.SendText2.MenuManager = this.barManager2;
			this.SendText2.Name = "SendText2";
			this.SendText2.Size = new System.Drawing.Size(526, 173);
			this.SendText2.TabIndex = 2;
			// 
			// SendTitle2
			// 
			this.SendTitle2.Dock = System.Windows.Forms.DockStyle.Top;
			this.SendTitle2.Location = new System.Drawing.Point(2, 27);
			this.SendTitle2.MenuManager = this.barManager2;
			this.SendTitle2.Name = "SendTitle2";
			this.SendTitle2.Size = new System.Drawing.Size(526, 20);
			this.SendTitle2.TabIndex = 1;
			// 
			// groupControl8
			// 
			this.groupControl8.Controls.Add(this.labelControl2);
			this.groupControl8.Controls.Add(this.SendNumber2);
			this.groupControl8.Controls.Add(this.DayPostalStyle2);
			this.groupControl8.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupControl8.Location = new System.Drawing.Point(2, 27);
			this.groupControl8.Name = "groupControl8";
			this.groupControl8.Size = new System.Drawing.Size(530, 71);
			this.groupControl8.TabIndex = 2;
			this.groupControl8.Text = "发放方式";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(284, 40);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(36, 14);
			this.labelControl2.TabIndex = 2;
			this.labelControl2.Text = "份道具";
			this.labelControl2.Visible = false;
			// 
			// SendNumber2
			// 
			this.SendNumber2.Location = new System.Drawing.Point(178, 37);
			this.SendNumber2.Name = "SendNumber2";
			this.SendNumber2.Size = new System.Drawing.Size(100, 20);
			this.SendNumber2.TabIndex = 1;
			this.SendNumber2.Visible = false;
			// 
			// DayPostalStyle2
			// 
			this.DayPostalStyle2.Location = new System.Drawing.Point(16, 37);
			this.DayPostalStyle2.Name = "DayPostalStyle2";
			this.DayPostalStyle2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.DayPostalStyle2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.DayPostalStyle2.Size = new System.Drawing.Size(156, 20);
			this.DayPostalStyle2.TabIndex = 0;
			// 
			// popupMenu1
			// 
			this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarDeleteCheckedGameItems)});
			this.popupMenu1.Manager = this.barManager2;
			this.popupMenu1.Name = "popupMenu1";
			// 
			// IsDayCycle
			// 
			this.IsDayCycle.EditValue = true;
			this.IsDayCycle.Location = new System.Drawing.Point(592, 41);
			this.IsDayCycle.MenuManager = this.barManager2;
			this.IsDayCycle.Name = "IsDayCycle";
			this.IsDayCycle.Properties.Caption = "每天重复发放";
			this.IsDayCycle.Size = new System.Drawing.Size(121, 20);
			this.IsDayCycle.TabIndex = 14;
			// 
			// FormAddonLineSendPostalSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1053, 683);
			this.Controls.Add(this.groupControl4);
			this.Controls.Add(this.splitterControl2);
			this.Controls.Add(this.groupControl3);
			this.Controls.Add(this.splitterControl1);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.NavBarTop);
			this.Name = "FormAddonLineSendPostalSetting";
			this.Text = "添加发放方案";
			((System.ComponentModel.ISupportInitialize)(this.NavBarTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SendHeavenNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Lev2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Lev1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckDummy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.IsSendHeaven.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.IsSendOnLineCharacs.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SendTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
			this.groupControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SendText1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SendTitle1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
			this.groupControl5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SendNumber1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DayPostalStyle1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
			this.groupControl7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SendText2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SendTitle2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
			this.groupControl8.ResumeLayout(false);
			this.groupControl8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SendNumber2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DayPostalStyle2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.IsDayCycle.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		private async void GridView_DoubleClick(object sender, EventArgs e)
		{
			await EditFocusedGameItem();
		}

		/// <summary>
		/// Disables the whole form while the grid switches lists. Load also calls this directly
		/// with null arguments to show the first list.
		/// </summary>
		private async void ComGameType_SelectedIndexChanged(object sender, EventArgs e)
		{
			Enabled = false;
			progressPanel1.Visible = true;
			await Task.Run(LoadGridDatas);
			progressPanel1.Visible = false;
			Enabled = true;
		}

		/// <summary>
		/// Order matters here. The enum items must be in the combos before their Text is set, and
		/// LoadGameItems must finish before the ComGameType handler hands a list to the grid.
		/// </summary>
		private async void FormAddonLineSendPostalSetting_Load(object sender, EventArgs e)
		{
			if (Item == null)
			{
				// New settings start with both targets on, counts of 1, levels 1 to 100 and daily
				// repeat. The default text goes through the same GbkToLatin1New conversion that
				// Save applies.
				Item = new OnLineSendSetting
				{
					IsSendHeaven = true,
					IsSendOnLineCharacs = true,
					SendNumber1 = 1,
					SendNumber2 = 1,
					SendHeavenNumber = 1,
					SendTitle1 = "GMTool2021",
					SendTitle2 = "GMTool2021",
					SendText1 = StrHelper.GbkToLatin1New("领个锤子的福利快卸载游戏吧"),
					SendText2 = StrHelper.GbkToLatin1New("领个锤子的福利快卸载游戏吧"),
					SendTime = DateTime.Now,
					Lev1 = 1,
					Lev2 = 100,
					IsDayCycle = true
				};
			}
			NowOnLineSendStyle = Item.SendStyle;
			DevExtend.EnumDataSour<DayPostalStyle>(DayPostalStyle1);
			DevExtend.EnumDataSour<DayPostalStyle>(DayPostalStyle2);
			// Selects by text, so the enum member name from ToString must be one of the items
			// loaded just above.
			DayPostalStyle1.Text = Item.DayPostalStyle1.ToString();
			DayPostalStyle2.Text = Item.DayPostalStyle2.ToString();
			// Two-way bindings update Item as the user edits, which is why Save can validate these
			// fields without reading the controls.
			SendNumber1.DataBindings.Add("Text", Item, "SendNumber1");
			SendNumber2.DataBindings.Add("Text", Item, "SendNumber2");
			SendTitle1.Text = Item.SendTitle1;
			SendTitle2.Text = Item.SendTitle2;
			SendText1.Text = Item.SendText1;
			SendText2.Text = Item.SendText2;
			SendTime.Time = Item.SendTime;
			IsSendOnLineCharacs.DataBindings.Add("Checked", Item, "IsSendOnLineCharacs");
			IsSendHeaven.DataBindings.Add("Checked", Item, "IsSendHeaven");
			CheckDummy.DataBindings.Add("Checked", Item, "CheckDummy");
			IsDayCycle.DataBindings.Add("Checked", Item, "IsDayCycle");
			Lev1.DataBindings.Add("Text", Item, "Lev1");
			Lev2.DataBindings.Add("Text", Item, "Lev2");
			SendHeavenNumber.DataBindings.Add("Text", Item, "SendHeavenNumber");
			// Keys name GameItem properties passed to SetColumnsVis; only CdkName is given a
			// caption, 物品名称.
			Dictionary<string, string> columns = new Dictionary<string, string>
			{
				{
					"Checked",
					null
				},
				{
					"CdkName",
					"物品名称"
				},
				{
					"PostalCountStr",
					null
				},
				{
					"Money",
					null
				},
				{
					"Cre",
					null
				},
				{
					"Point",
					null
				},
				{
					"AddTimeStr",
					null
				},
				{
					"UpdateTimeStr",
					null
				}
			};
			gameItemGrid.SetColumnsVis(columns, true, false, true);
			// Runs the database read off the UI thread before the grid is populated by the call
			// below.
			await Task.Run(LoadGameItems);
			ComGameType_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Only reads in update mode. Each kind is selected by FromId equal to Item.Id plus
		/// ItemStyle. A failure shows the message and leaves whichever list was not yet replaced
		/// empty.
		/// </summary>
		private async Task LoadGameItems()
		{
			try
			{
				SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
				if (IsUpdate)
				{
					onlineItems = await db.Queryable<GameItem>().Where((GameItem it) => it.FromId == Item.Id).Where((GameItem it) => it.ItemStyle == GameItemStyle.在线福利自定义)
						.ToListAsync();
					heavenItems = await db.Queryable<GameItem>().Where((GameItem it) => it.FromId == Item.Id).Where((GameItem it) => it.ItemStyle == GameItemStyle.天选之人自定义)
						.ToListAsync();
					if (onlineItems == null)
					{
						onlineItems = new List<GameItem>();
					}
					if (heavenItems == null)
					{
						heavenItems = new List<GameItem>();
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, false, null);
			}
		}

		/// <summary>
		/// Copies converted texts, styles and time into Item, rejects invalid input with a message
		/// and focus, then writes. Any rejection returns before the database is touched.
		/// </summary>
		private async void ButtonSave_Click(object sender, EventArgs e)
		{
			Item.SendTitle1 = StrHelper.GbkToLatin1New(SendTitle1.Text);
			Item.SendTitle2 = StrHelper.GbkToLatin1New(SendTitle2.Text);
			Item.SendText1 = StrHelper.GbkToLatin1New(SendText1.Text);
			Item.SendText2 = StrHelper.GbkToLatin1New(SendText2.Text);
			Item.DayPostalStyle1 = DevExtend.ToEnum<DayPostalStyle>(DayPostalStyle1);
			Item.DayPostalStyle2 = DevExtend.ToEnum<DayPostalStyle>(DayPostalStyle2);
			Item.SendStyle = NowOnLineSendStyle;
			Item.SendTime = SendTime.Time;
			// The upper level must be greater than 1; for example 1 is rejected and 2 is accepted.
			if (Item.Lev2 <= 1)
			{
				AppCore.ShowMsg("", true, this);
				Lev2.Focus();
				return;
			}
			// At least one target, online players or 天选之人, must be enabled.
			if (!Item.IsSendOnLineCharacs && !Item.IsSendHeaven)
			{
				AppCore.ShowMsg("", true, this);
				return;
			}
			// Random-pick counts are checked only in the default scheme and only for a side set to
			// 随机挑选.
			if (Item.SendStyle == OnLineSendStyle.默认)
			{
				if (Item.DayPostalStyle1 == DayPostalStyle.随机挑选 && Item.SendNumber1 <= 0)
				{
					AppCore.ShowMsg("", true, null);
					SendNumber1.Focus();
					return;
				}
				if (Item.DayPostalStyle2 == DayPostalStyle.随机挑选 && Item.SendNumber2 <= 0)
				{
					AppCore.ShowMsg("", true, null);
					SendNumber2.Focus();
					return;
				}
			}
			// When 天选之人 is enabled, at least one player must be picked, in either scheme.
			if (Item.IsSendHeaven && Item.SendHeavenNumber <= 0)
			{
				AppCore.ShowMsg("", true, null);
				SendHeavenNumber.Focus();
				return;
			}
			// The custom scheme needs at least one item for each enabled target; a disabled target
			// may have an empty list.
			if (Item.SendStyle == OnLineSendStyle.自定义)
			{
				if (Item.IsSendOnLineCharacs && onlineItems.Count == 0)
				{
					AppCore.ShowMsg("", true, null);
					return;
				}
				if (Item.IsSendHeaven && heavenItems.Count == 0)
				{
					AppCore.ShowMsg("", true, null);
					return;
				}
			}
			// Empty titles and texts are stored as a single space rather than empty strings.
			if (string.IsNullOrEmpty(Item.SendTitle1))
			{
				Item.SendTitle1 = " ";
			}
			if (string.IsNullOrEmpty(Item.SendTitle2))
			{
				Item.SendTitle2 = " ";
			}
			if (string.IsNullOrEmpty(Item.SendText1))
			{
				Item.SendText1 = " ";
			}
			if (string.IsNullOrEmpty(Item.SendText2))
			{
				Item.SendText2 = " ";
			}
			try
			{
				SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
				if (IsUpdate)
				{
					// All existing items of this setting are deleted first. Only the custom scheme
					// reinserts them, so saving in the default scheme leaves the setting with no
					// items.
					await db.Deleteable<GameItem>().Where((GameItem it) => it.FromId == Item.Id)
						.ExecuteCommandAsync();
					// Copied into a local so the ForEach delegates below stamp a fixed value.
					int id = Item.Id;
					if (Item.SendStyle == OnLineSendStyle.自定义)
					{
						onlineItems.ForEach(delegate(GameItem it)
						{
							it.FromId = id;
						});
						heavenItems.ForEach(delegate(GameItem it)
						{
							it.FromId = id;
						});
						List<GameItem> items = new List<GameItem>();
						items.AddRange(onlineItems);
						items.AddRange(heavenItems);
						// CodeSql prepares the connection before the item rows are inserted, on
						// both the update and insert paths.
						StrHelper.CodeSql(db);
						await db.Insertable(items).ExecuteCommandAsync();
					}
					// Sets the session character set to latin1 before writing the setting, whose
					// text fields went through GbkToLatin1New.
					await db.Ado.ExecuteCommandAsync("set names latin1");
					await db.Updateable(Item).ExecuteCommandAsync();
				}
				else
				{
					await db.Ado.ExecuteCommandAsync("set names latin1");
					// The setting is inserted first because its identity value becomes the FromId
					// of every item inserted after it.
					int newId = await db.Insertable(Item).ExecuteReturnIdentityAsync();
					Item.Id = newId;
					if (Item.SendStyle == OnLineSendStyle.自定义)
					{
						onlineItems.ForEach(delegate(GameItem it)
						{
							it.FromId = newId;
						});
						heavenItems.ForEach(delegate(GameItem it)
						{
							it.FromId = newId;
						});
						List<GameItem> items2 = new List<GameItem>();
						items2.AddRange(onlineItems);
						items2.AddRange(heavenItems);
						StrHelper.CodeSql(db);
						await db.Insertable(items2).ExecuteCommandAsync();
					}
				}
				// Set only after every write succeeds, which closes the modal dialog with OK; an
				// exception leaves it open and shows the message.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true, null);
			}
		}
	}
}
