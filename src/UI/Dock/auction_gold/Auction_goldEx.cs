/*
 * Hosts two pages, switched by the top navigation bar: a grid of auction templates kept in the
 * gmtool_2021 database, and a search control on the second page. Loading runs InitAuctionDataAsync
 * on a worker thread, which makes sure the template table exists, fills the grid, and ticks the
 * two open check boxes if this month's history tables exist. The toolbar adds, imports, refreshes
 * and deletes templates, and the two open check boxes create or drop this month's history tables
 * in the gold and cera auction databases. The status bar takes a grade style and a repeat count,
 * and AddAuctionItems then writes that many copies of every checked template into the gold auction
 * database.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraWaitForm;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain_auction_gold;
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Navigation = DevExpress.XtraBars.Navigation;
using Enums = GMTool.Models.DnfSql.Enums;

namespace GMTool.UI.Dock.auction_gold
{
    public partial class Auction_goldEx : XtraUserControl
    {
        /// <summary>
        /// Grid of AuctionMain templates. It is built in code rather than in InitializeComponent,
        /// and the constructor places it in the first tab page after the designer controls exist.
        /// </summary>
        private DevExpressEx.Grids.GridEx<AuctionMain> gridAuctions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr nativeHandle;
        private IContainer components = null;
        private BarManager barManager;
        private BarButtonItem BarAddItem;
        private Bar Tools;
        private BarButtonItem BarImportItems;
        private BarCheckItem CheckAutuctionGoldIsOpen;
        private BarDockControl barDockControlTop;
        private BarDockControl bottom;
        private BarDockControl left;
        private BarDockControl right;
        private XtraTabPage xtraTabPage1;
        private BarDockControl barDockControlPageLeft;
        private BarDockControl barDockControlPageRight;
        private BarDockControl barDockControlPageBottom;
        private BarDockControl barDockControlPageTop;
        private Bar Status;
        private BarButtonItem BarDeleteGrid1CheckRows;
        private BarButtonItem BarCheckGrid1All;
        private PopupMenu popupMenu1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private BarButtonItem BarRefItems;
        private BarEditItem ComStyle;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private BarEditItem TextAddNumber;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarButtonItem BtnAddAuctionGoldItems;
        private ProgressPanel progressPanel1;
        private PanelControl panelControl2;
        private Navigation.OfficeNavigationBar NavBarTop;
        private Navigation.NavigationBarItem navigationBarItem1;
        private Navigation.NavigationBarItem navigationBarItem2;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage2;

        private BarStaticItem barStaticItem1;

        private BarCheckItem CheckAutuctionCreaIsOpen;

        /// <summary>
        /// Stays false until Auction_goldEx_Load finishes or one of the open check boxes changes.
        /// While it is false, a check box change only sets this flag and touches no database.
        /// </summary>
        private bool IsLoaded;

        /// <summary>
        /// Runs once when the control loads. The control is disabled and the progress panel shown
        /// while InitAuctionDataAsync runs on the thread pool, so the grid can't be used before its
        /// data arrives. Column setup, the context menu and the menu handlers are attached only
        /// after that await, back on the UI thread.
        /// </summary>
        private async void Auction_goldEx_Load(object sender, EventArgs e)
        {
            Enabled = false;
            progressPanel1.Visible = true;
            AppCore.SetBusy(true);
            await Task.Run(new Func<Task>(InitAuctionDataAsync));
            var visibleColumns = new Dictionary<string, string>
            {
                { "Checked", null },
                { "ItemName", null },
                { "item_id", null },
                { "add_info", null },
                { "upgrade", null },
                { "amplify_option", null },
                { "amplify_value", null },
                { "endurance", null },
                { "unit_price", null },
                { "instant_price", null },
                { "seperate_upgrade", null }
            };
            gridAuctions.SetColumnsVis(visibleColumns, true, false, true);
            gridAuctions.PoupMenuEx = popupMenu1;
            BarCheckGrid1All.ItemClick += CheckAllRows;
            BarDeleteGrid1CheckRows.ItemClick += DeleteCheckedRows;
            Enabled = true;
            AppCore.SetBusy(false);
            progressPanel1.Visible = false;
            IsLoaded = true;
        }

        /// <summary>
        /// The grid is created before InitializeComponent so it can be added to xtraTabPage1 right
        /// after the designer builds the page. Tab headers are hidden, so NavBarTop is the only way
        /// to switch pages. Selecting its first item raises SelectedItemChanged and shows tab 0.
        /// The grade combo lists the name of every Auction_gold_AddStyle value, and AddAuctionItems
        /// later parses the chosen text back into the enum.
        /// </summary>
        public Auction_goldEx()
        {
            gridAuctions = new DevExpressEx.Grids.GridEx<AuctionMain>
            {
                Dock = DockStyle.Fill
            };
            nativeHandle = IntPtr.Zero;

            InitializeComponent();
            this.xtraTabPage2.Controls.Add(new SearchAuctionGoldEx()
            {
                Dock = DockStyle.Fill
            });
            this.xtraTabPage1.Controls.Add(gridAuctions);

            xtraTabControl1.ShowTabHeader = DefaultBoolean.False;
            NavBarTop.SelectedItemChanged += NavBarTop_SelectedItemChanged;
            NavBarTop.SelectedItem = NavBarTop.Items[0];
            var Edit = (RepositoryItemComboBox)ComStyle.Edit;
            foreach (var e in Enum.GetValues(typeof(Enums.Auction_gold_AddStyle)))
            {
                Edit.Items.Add(e.ToString());
            }
            ComStyle.EditValue = Enums.Auction_gold_AddStyle.品级随机;
           
            Load += Auction_goldEx_Load;
        }

        private void CheckAllRows(object sender, ItemClickEventArgs e)
        {
            this.gridAuctions.CheckAllDatas();
        }

        private void RefreshItemCount()
        {
            // BeginInvoke queues the caption update on the UI thread and returns at once, so it
            // can be called from a worker thread without blocking.
            base.BeginInvoke(new MethodInvoker(this.UpdateItemCountCaption));
        }

        private void NavBarTop_SelectedItemChanged(object sender, Navigation.NavigationBarItemEventArgs e)
        {
            // Matches the text of navigationBarItem1. That item selects the template page (index
            // 0), and any other item selects the second page (index 1).
            xtraTabControl1.SelectedTabPageIndex = e.Item.Text == "拍卖行上架" ? 0 : 1;
        }

        /// <summary>
        /// Toggles the gold auction. Checking it runs code-first table creation in
        /// taiwan_cain_auction_gold for this month's auction_history and auction_history_buyer
        /// tables, named with a yyyyMM suffix from the current date. Unchecking drops those same
        /// two tables. InitAuctionDataAsync reads this box's state back from whether the
        /// auction_history table exists.
        /// </summary>
        private void CheckAutuctionGoldIsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoaded)
            {
               IsLoaded = true;
            }
            else
            {
                AppCore.SetBusy(true);
                try
                {
                    // AddTableDb is given the dated table name, and InitTables builds that table
                    // from the model type's columns, so the model's own name does not decide the
                    // table name.
                    if (CheckAutuctionGoldIsOpen.Checked)
                    {
                        AppCore.NowSql.AddTableDb(Enums.Database.taiwan_cain_auction_gold, $"auction_history_{DateTime.Now.ToString("yyyyMM")}").CodeFirst.SetStringDefaultLength(200).InitTables(typeof(auction_history_201608));
                        AppCore.NowSql.AddTableDb(Enums.Database.taiwan_cain_auction_gold, $"auction_history_buyer_{DateTime.Now.ToString("yyyyMM")}").CodeFirst.SetStringDefaultLength(200).InitTables(typeof(global::GMTool.Models.DnfSql.taiwan_cain_auction_crea.auction_history_buyer_201608));
                        AppCore.ShowStatus("", false, null);
                    }
                    else
                    {
                        var db = AppCore.NowSql.Db(Enums.Database.taiwan_cain_auction_gold, null, true);
                        db.DbMaintenance.DropTable($"auction_history_{DateTime.Now.ToString("yyyyMM")}");
                        db.DbMaintenance.DropTable($"auction_history_buyer_{DateTime.Now.ToString("yyyyMM")}");
                        AppCore.ShowStatus("", false, null);
                    }
                }
                catch (Exception ex)
                {
                    AppCore.SetBusy(false);
                    // A failure leaves the tables in whatever state the database reached and
                    // reports the message as an error.
                    AppCore.ShowStatus("开关拍卖行Error:" + ex.Message, true, null);
                }
                AppCore.SetBusy(false);
            }
        }

        private void BarImportItems_ItemClick(object sender, ItemClickEventArgs e)
        {
            Form form = new FormImportGoldItems
            {
                StartPosition = FormStartPosition.CenterParent
            };
            form.ShowDialog();
        }

        /// <summary>
        /// Same create and drop steps as the gold toggle, but run against the
        /// taiwan_cain_auction_cera database.
        /// </summary>
        private void CheckAutuctionCreaIsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoaded)
            {
                IsLoaded = true;
            }
            else
            {
                AppCore.SetBusy(true);
                try
                {
                    if (CheckAutuctionCreaIsOpen.Checked)
                    {
                        AppCore.NowSql.AddTableDb(Enums.Database.taiwan_cain_auction_cera, $"auction_history_{DateTime.Now.ToString("yyyyMM")}").CodeFirst.SetStringDefaultLength(200).InitTables(typeof(auction_history_201608));
                        AppCore.NowSql.AddTableDb(Enums.Database.taiwan_cain_auction_cera, $"auction_history_buyer_{DateTime.Now.ToString("yyyyMM")}").CodeFirst.SetStringDefaultLength(200).InitTables(typeof(global::GMTool.Models.DnfSql.taiwan_cain_auction_crea.auction_history_buyer_201608));
                        AppCore.ShowStatus("", false, null);
                    }
                    else
                    {
                        var db = AppCore.NowSql.Db(Enums.Database.taiwan_cain_auction_cera, null, true);
                        db.DbMaintenance.DropTable($"auction_history_{DateTime.Now.ToString("yyyyMM")}");
                        db.DbMaintenance.DropTable($"auction_history_buyer_{DateTime.Now.ToString("yyyyMM")}");
                        AppCore.ShowStatus("", false, null);
                    }
                }
                catch (Exception ex)
                {
                    AppCore.SetBusy(false);
                    AppCore.ShowStatus("开关拍卖行Error:" + ex.Message, true, null);
                }
                AppCore.SetBusy(false);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns barManager and popupMenu1, then lets the
        /// base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. barManager.Form is xtraTabPage1, so the Tools and Status
        /// bars dock inside the first tab page and not across the whole control. Each bar item has
        /// a unique Id, and MaxItemId (13) is above the highest Id used (12). popupMenu1 holds the
        /// select-all and delete items, which Auction_goldEx_Load wires up after loading.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Auction_goldEx));
            barManager = new BarManager(components);
            Tools = new Bar();
            BarAddItem = new BarButtonItem();
            BarImportItems = new BarButtonItem();
            CheckAutuctionGoldIsOpen = new BarCheckItem();
            BarRefItems = new BarButtonItem();
            Status = new Bar();
            barStaticItem1 = new BarStaticItem();
            ComStyle = new BarEditItem();
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            TextAddNumber = new BarEditItem();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            BtnAddAuctionGoldItems = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            bottom = new BarDockControl();
            left = new BarDockControl();
            right = new BarDockControl();
            xtraTabPage1 = new XtraTabPage();
            progressPanel1 = new ProgressPanel();
            barDockControlPageLeft = new BarDockControl();
            barDockControlPageRight = new BarDockControl();
            barDockControlPageBottom = new BarDockControl();
            barDockControlPageTop = new BarDockControl();
            BarDeleteGrid1CheckRows = new BarButtonItem();
            BarCheckGrid1All = new BarButtonItem();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            panelControl2 = new PanelControl();
            NavBarTop = new Navigation.OfficeNavigationBar();
            navigationBarItem1 = new Navigation.NavigationBarItem();
            navigationBarItem2 = new Navigation.NavigationBarItem();
            xtraTabControl1 = new XtraTabControl();
            xtraTabPage2 = new XtraTabPage();
            popupMenu1 = new PopupMenu(components);
            CheckAutuctionCreaIsOpen = new BarCheckItem();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)repositoryItemComboBox1).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            xtraTabPage1.SuspendLayout();
            ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            ((ISupportInitialize)panelControl2).BeginInit();
            ((ISupportInitialize)NavBarTop).BeginInit();
            ((ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            ((ISupportInitialize)popupMenu1).BeginInit();
            SuspendLayout();
            barManager.Bars.AddRange(new Bar[] { Tools, Status });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(bottom);
            barManager.DockControls.Add(left);
            barManager.DockControls.Add(right);
            barManager.Form = this.xtraTabPage1;
            barManager.Items.AddRange(new BarItem[] { BarAddItem, BarImportItems, CheckAutuctionGoldIsOpen, barStaticItem1, BarDeleteGrid1CheckRows, BarCheckGrid1All, BarRefItems, ComStyle, TextAddNumber, BtnAddAuctionGoldItems, this.CheckAutuctionCreaIsOpen });
            barManager.MaxItemId = 13;
            barManager.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit1, repositoryItemComboBox1, repositoryItemTextEdit1 });
            barManager.StatusBar = Status;
            Tools.BarName = "Tools";
            Tools.DockCol = 0;
            Tools.DockRow = 0;
            Tools.DockStyle = BarDockStyle.Top;
            Tools.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(BarLinkUserDefines.PaintStyle, BarAddItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, BarImportItems, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, CheckAutuctionGoldIsOpen, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarRefItems), new LinkPersistInfo(this.CheckAutuctionCreaIsOpen) });
            Tools.OptionsBar.AllowQuickCustomization = false;
            Tools.OptionsBar.DrawDragBorder = false;
            Tools.OptionsBar.RotateWhenVertical = false;
            Tools.OptionsBar.UseWholeRow = true;
            Tools.Text = "Tools";
            BarAddItem.Caption = "添加商品";
            BarAddItem.Id = 0;
            BarAddItem.ImageOptions.Image = Properties.Resources.VSO_Add_thinLightGrayHalo_16x;
            BarAddItem.Name = "BarAddItem";
            BarAddItem.ItemClick += BarAddItem_ItemClick;
            BarImportItems.Alignment = BarItemLinkAlignment.Right;
            BarImportItems.Caption = "导入/分享商品";
            BarImportItems.Id = 1;
            BarImportItems.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(componentResourceManager.GetObject("BarImportItems.ImageOptions.SvgImage")));
            BarImportItems.Name = "BarImportItems";
            BarImportItems.ItemClick += BarImportItems_ItemClick;
            CheckAutuctionGoldIsOpen.Alignment = BarItemLinkAlignment.Right;
            CheckAutuctionGoldIsOpen.Caption = "开启拍卖";
            CheckAutuctionGoldIsOpen.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            CheckAutuctionGoldIsOpen.Id = 2;
            CheckAutuctionGoldIsOpen.Name = "CheckAutuctionGoldIsOpen";
            CheckAutuctionGoldIsOpen.CheckedChanged += CheckAutuctionGoldIsOpen_CheckedChanged;
            BarRefItems.Caption = "刷新";
            BarRefItems.Id = 8;
            BarRefItems.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(componentResourceManager.GetObject("BarRefItems.ImageOptions.SvgImage")));
            BarRefItems.Name = "BarRefItems";
            BarRefItems.ItemClick += BarRefItems_ItemClick;
            Status.BarName = "Status bar";
            Status.CanDockStyle = BarCanDockStyle.Bottom;
            Status.DockCol = 0;
            Status.DockRow = 0;
            Status.DockStyle = BarDockStyle.Bottom;
            Status.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barStaticItem1), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, ComStyle, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, TextAddNumber, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, BtnAddAuctionGoldItems, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph) });
            Status.OptionsBar.AllowQuickCustomization = false;
            Status.OptionsBar.DrawDragBorder = false;
            Status.OptionsBar.UseWholeRow = true;
            Status.Text = "Status bar";
            barStaticItem1.Caption = "物品数量：-- --";
            barStaticItem1.Id = 3;
            barStaticItem1.Name = "barStaticItem1";
            ComStyle.Alignment = BarItemLinkAlignment.Right;
            ComStyle.Caption = "装备品级：";
            ComStyle.Edit = repositoryItemComboBox1;
            ComStyle.Id = 9;
            ComStyle.Name = "ComStyle";
            ComStyle.Size = new System.Drawing.Size(200, 0);
            repositoryItemComboBox1.AutoHeight = false;
            repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            TextAddNumber.Alignment = BarItemLinkAlignment.Right;
            TextAddNumber.Caption = "上架次数:";
            TextAddNumber.Edit = repositoryItemTextEdit1;
            TextAddNumber.EditValue = "30";
            TextAddNumber.Id = 10;
            TextAddNumber.Name = "TextAddNumber";
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            BtnAddAuctionGoldItems.Alignment = BarItemLinkAlignment.Right;
            BtnAddAuctionGoldItems.Caption = "开始上架选中商品";
            BtnAddAuctionGoldItems.Id = 11;
            BtnAddAuctionGoldItems.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(componentResourceManager.GetObject("BtnAddAuctionGoldItems.ImageOptions.SvgImage")));
            BtnAddAuctionGoldItems.Name = "BtnAddAuctionGoldItems";
            BtnAddAuctionGoldItems.ItemClick += BtnAddAuctionGoldItems_ItemClick;
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new System.Drawing.Size(903, 28);
            bottom.CausesValidation = false;
            bottom.Dock = DockStyle.Bottom;
            bottom.Location = new System.Drawing.Point(0, 600);
            bottom.Manager = barManager;
            bottom.Size = new System.Drawing.Size(903, 26);
            left.CausesValidation = false;
            left.Dock = DockStyle.Left;
            left.Location = new System.Drawing.Point(0, 28);
            left.Manager = barManager;
            left.Size = new System.Drawing.Size(0, 572);
            right.CausesValidation = false;
            right.Dock = DockStyle.Right;
            right.Location = new System.Drawing.Point(903, 28);
            right.Manager = barManager;
            right.Size = new System.Drawing.Size(0, 572);
            xtraTabPage1.Controls.Add(progressPanel1);
            xtraTabPage1.Controls.Add(barDockControlPageLeft);
            xtraTabPage1.Controls.Add(barDockControlPageRight);
            xtraTabPage1.Controls.Add(barDockControlPageBottom);
            xtraTabPage1.Controls.Add(barDockControlPageTop);
            xtraTabPage1.Controls.Add(left);
            xtraTabPage1.Controls.Add(right);
            xtraTabPage1.Controls.Add(bottom);
            xtraTabPage1.Controls.Add(barDockControlTop);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new System.Drawing.Size(903, 626);
            xtraTabPage1.Text = "上架";
            progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            progressPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            progressPanel1.Location = new System.Drawing.Point(0, 28);
            progressPanel1.Name = "progressPanel1";
            progressPanel1.Size = new System.Drawing.Size(903, 572);
            progressPanel1.TabIndex = 8;
            progressPanel1.Text = "progressPanel1";
            progressPanel1.Visible = false;
            barDockControlPageLeft.CausesValidation = false;
            barDockControlPageLeft.Dock = DockStyle.Left;
            barDockControlPageLeft.Location = new System.Drawing.Point(0, 28);
            barDockControlPageLeft.Manager = barManager;
            barDockControlPageLeft.Size = new System.Drawing.Size(0, 572);
            barDockControlPageRight.CausesValidation = false;
            barDockControlPageRight.Dock = DockStyle.Right;
            barDockControlPageRight.Location = new System.Drawing.Point(903, 28);
            barDockControlPageRight.Manager = barManager;
            barDockControlPageRight.Size = new System.Drawing.Size(0, 572);
            barDockControlPageBottom.CausesValidation = false;
            barDockControlPageBottom.Dock = DockStyle.Bottom;
            barDockControlPageBottom.Location = new System.Drawing.Point(0, 600);
            barDockControlPageBottom.Manager = barManager;
            barDockControlPageBottom.Size = new System.Drawing.Size(903, 0);
            barDockControlPageTop.CausesValidation = false;
            barDockControlPageTop.Dock = DockStyle.Top;
            barDockControlPageTop.Location = new System.Drawing.Point(0, 28);
            barDockControlPageTop.Manager = barManager;
            barDockControlPageTop.Size = new System.Drawing.Size(903, 0);
            BarDeleteGrid1CheckRows.Caption = "删除选中";
            BarDeleteGrid1CheckRows.Id = 4;
            BarDeleteGrid1CheckRows.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(componentResourceManager.GetObject("BarDeleteGrid1CheckRows.ImageOptions.SvgImage")));
            BarDeleteGrid1CheckRows.Name = "BarDeleteGrid1CheckRows";
            BarCheckGrid1All.Caption = "全选";
            BarCheckGrid1All.Id = 5;
            BarCheckGrid1All.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(componentResourceManager.GetObject("BarCheckGrid1All.ImageOptions.SvgImage")));
            BarCheckGrid1All.Name = "BarCheckGrid1All";
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl2.Dock = DockStyle.Top;
            panelControl2.Location = new System.Drawing.Point(0, 0);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(905, 13);
            panelControl2.TabIndex = 1;
            NavBarTop.AnimateItemPressing = false;
            NavBarTop.AppearanceItem.Normal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            NavBarTop.AppearanceItem.Normal.Options.UseFont = true;
            NavBarTop.AutoSize = false;
            NavBarTop.BackColor = System.Drawing.Color.Transparent;
            NavBarTop.Cursor = Cursors.Hand;
            NavBarTop.CustomizationButtonVisibility = Navigation.CustomizationButtonVisibility.OverflowItem;
            NavBarTop.Dock = DockStyle.Top;
            NavBarTop.Font = new System.Drawing.Font("微软雅黑", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            NavBarTop.Items.AddRange(new Navigation.NavigationBarItem[] { navigationBarItem1, navigationBarItem2 });
            NavBarTop.Location = new System.Drawing.Point(0, 13);
            NavBarTop.Name = "NavBarTop";
            NavBarTop.Size = new System.Drawing.Size(905, 30);
            NavBarTop.TabIndex = 22;
            NavBarTop.Text = "officeNavigationBar1";
            NavBarTop.ViewMode = Navigation.OfficeNavigationBarViewMode.Text;
            navigationBarItem1.Name = "navigationBarItem1";
            navigationBarItem1.Text = "拍卖行上架";
            navigationBarItem2.Name = "navigationBarItem2";
            navigationBarItem2.Text = "已上架管理";
            xtraTabControl1.Dock = DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 43);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.Size = new System.Drawing.Size(905, 656);
            xtraTabControl1.TabIndex = 23;
            xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { xtraTabPage1, xtraTabPage2 });
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Size = new System.Drawing.Size(903, 626);
            xtraTabPage2.Text = "已上架管理";
            popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(BarCheckGrid1All), new LinkPersistInfo(BarDeleteGrid1CheckRows, true) });
            popupMenu1.Manager = barManager;
            popupMenu1.Name = "popupMenu1";
            CheckAutuctionCreaIsOpen.Alignment = BarItemLinkAlignment.Right;
            CheckAutuctionCreaIsOpen.Caption = "开启点券拍卖";
            CheckAutuctionCreaIsOpen.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            CheckAutuctionCreaIsOpen.Id = 12;
            CheckAutuctionCreaIsOpen.Name = "CheckAutuctionCreaIsOpen";
            CheckAutuctionCreaIsOpen.CheckedChanged += this.CheckAutuctionCreaIsOpen_CheckedChanged;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(xtraTabControl1);
            Controls.Add(NavBarTop);
            Controls.Add(panelControl2);
            Name = "Auction_goldEx";
            Size = new System.Drawing.Size(905, 699);
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)repositoryItemComboBox1).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit1).EndInit();
            xtraTabPage1.ResumeLayout(false);
            xtraTabPage1.PerformLayout();
            ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ((ISupportInitialize)panelControl2).EndInit();
            ((ISupportInitialize)NavBarTop).EndInit();
            ((ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            ((ISupportInitialize)popupMenu1).EndInit();
            ResumeLayout(false);
        }

        private void UpdateItemCountCaption()
        {
            // RowCount is read when the queued call runs, so the caption shows the grid after any
            // pending SetDatas or AddData.
            barStaticItem1.Caption = string.Format("物品数量：{0}", gridAuctions.RowCount);
        }

        /// <summary>
        /// Deletes the checked templates from gmtool_2021 by auction_id. The checked rows are
        /// removed from the grid only if the database reports at least one deleted row, so a delete
        /// that matches nothing leaves the grid unchanged. Nothing happens when no row is checked.
        /// </summary>
        private async void DeleteCheckedRows(object sender, ItemClickEventArgs e)
        {
            List<AuctionMain> checkedDatas = gridAuctions.GetCheckedDatas();
            if (checkedDatas.Count > 0)
            {
                AppCore.SetBusy(true);
                try
                {
                    List<int> ids = checkedDatas.Select((AuctionMain it) => it.auction_id)
                        .ToList();
                    // Shows how many ids will be deleted before the command runs.
                    AppCore.ShowStatus(ids.Count.ToString(), false, null);
                    SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Enums.Database.gmtool_2021, null, true);
                    int deleted = await sqlSugarClient.Deleteable<AuctionMain_GMTool>()
                        .In(ids)
                        .ExecuteCommandAsync();
                    if (deleted > 0)
                    {
                        gridAuctions.DeleteCheckRow();
                    }
                }
                catch (Exception ex)
                {
                    AppCore.SetBusy(false);
                    AppCore.ShowStatus(ex.Message, true, null);
                }
                AppCore.SetBusy(false);
            }
        }

        /// <summary>
        /// Runs on a worker thread, so every change to a control goes through Invoke. Its steps
        /// are: first, code-first InitTables creates the AuctionMain_GMTool table if needed;
        /// second, the templates are loaded into the grid; third, each auction database is checked
        /// for this month's auction_history table. Each check box is set to the result of that
        /// check.
        /// </summary>
        private async Task InitAuctionDataAsync()
        {
            try
            {
                SqlSugarClient db = AppCore.NowSql.Db(Enums.Database.gmtool_2021, null, true);
                db.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(AuctionMain_GMTool));
                await LoadAuctionTemplatesAsync(db);
                db = AppCore.NowSql.Db(Enums.Database.taiwan_cain_auction_gold, null, true);
                bool goldOpen = db.DbMaintenance.IsAnyTable($"auction_history_{DateTime.Now.ToString("yyyyMM")}", true);
                // Setting Checked raises CheckedChanged while IsLoaded is still false, so this
                // call only updates the box and the flag.
                base.Invoke(new MethodInvoker(() => CheckAutuctionGoldIsOpen.Checked = goldOpen));
                db.Close();
                db = AppCore.NowSql.Db(Enums.Database.taiwan_cain_auction_cera, null, true);
                bool creaOpen = db.DbMaintenance.IsAnyTable($"auction_history_{DateTime.Now.ToString("yyyyMM")}", true);
                base.Invoke(new MethodInvoker(() => CheckAutuctionCreaIsOpen.Checked = creaOpen));
                db.Close();
            }
            catch (Exception ex)
            {
                // Any failure here is shown as a plain status message. Loading then carries on and
                // re-enables the control.
                AppCore.ShowStatus("创建拍卖行数据Model发生错误：" + ex.Message, false, null);
            }
        }

        /// <summary>
        /// Reads every row of gmtool_2021.auction_main with a raw query and replaces the grid's
        /// data. It is called both from the worker thread during load and from the refresh button
        /// on the UI thread. Invoke works for both callers.
        /// </summary>
        private async Task LoadAuctionTemplatesAsync(SqlSugarClient db)
        {
            try
            {
                List<AuctionMain> templates = await db.SqlQueryable<AuctionMain>("SELECT * FROM gmtool_2021.auction_main").ToListAsync();
                // A null result is replaced with an empty list, so the grid is cleared and the
                // count shows 0.
                if (templates == null)
                {
                    templates = new List<AuctionMain>();
                }
                base.Invoke(new MethodInvoker(() => gridAuctions.SetDatas(templates)));
                RefreshItemCount();
            }
            catch (Exception ex)
            {
                AppCore.SetBusy(false);
                AppCore.ShowStatus("刷新拍卖行模板时发生错误：" + ex.Message, false, null);
            }
        }

        /// <summary>
        /// Inserts the template built by FormAddAuctionItem into gmtool_2021. Nothing happens if
        /// the dialog is cancelled.
        /// </summary>
        private async void BarAddItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormAddAuctionItem form = new FormAddAuctionItem
            {
                StartPosition = FormStartPosition.CenterParent
            };
            if (form.ShowDialog() == DialogResult.OK)
            {
                AppCore.SetBusy(true);
                try
                {
                    // The EntityService callback runs for each mapped property. It marks
                    // auction_id as an identity column, so the insert lets the database assign the
                    // id and ExecuteReturnEntityAsync returns the entity with that id filled in.
                    // It also writes each property name to the status bar.
                    SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Enums.Database.gmtool_2021, new ConfigureExternalServices
                    {
                        EntityService = delegate(System.Reflection.PropertyInfo type, EntityColumnInfo column)
                        {
                            if (column.PropertyName.Equals("auction_id"))
                            {
                                column.IsIdentity = true;
                            }
                            AppCore.ShowStatus(column.PropertyName, false, null);
                        }
                    }, true);
                    AuctionMain_GMTool v = await sqlSugarClient.Insertable(form.ResultData)
                        .ExecuteReturnEntityAsync();
                    if (v != null)
                    {
                        // A JSON round trip copies the saved AuctionMain_GMTool into an
                        // AuctionMain by matching property names, so the grid row carries the new
                        // auction_id.
                        gridAuctions.AddData(JsonConvert.DeserializeObject<AuctionMain>(JsonConvert.SerializeObject(v)));
                        RefreshItemCount();
                    }
                }
                catch (Exception ex)
                {
                    AppCore.SetBusy(false);
                    AppCore.ShowStatus(ex.Message, true, null);
                }
                AppCore.SetBusy(false);
            }
        }

        /// <summary>
        /// Reloads the grid from gmtool_2021 on the UI thread. Errors are reported inside
        /// LoadAuctionTemplatesAsync.
        /// </summary>
        private async void BarRefItems_ItemClick(object sender, ItemClickEventArgs e)
        {
            AppCore.SetBusy(true);
            SqlSugarClient db = AppCore.NowSql.Db(Enums.Database.gmtool_2021, null, true);
            await LoadAuctionTemplatesAsync(db);
            AppCore.SetBusy(false);
        }

        private async void BtnAddAuctionGoldItems_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The repeat count must convert to a positive integer and at least one row must be
            // checked. Otherwise a message is shown and nothing is written.
            if (TextAddNumber.EditValue == null || UtilConvert.ObjToInt(TextAddNumber.EditValue) <= 0)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            if (gridAuctions.CheckedRowCount == 0)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            Enabled = false;
            AppCore.SetBusy(true);
            // The control stays disabled until the whole batch insert finishes or fails.
            await Task.Run(new Func<Task>(AddAuctionItems));
            Enabled = true;
            AppCore.SetBusy(false);
        }

        /// <summary>
        /// Builds one batch of auction rows and inserts it into taiwan_cain_auction_gold. For each
        /// of count rounds, the checked templates are cloned and given fresh ids. Example: if the
        /// highest existing auction_id is 500 and there are 2 checked templates, ids start at 600,
        /// so a count of 3 yields rows 601 to 606.
        /// </summary>
        private async Task AddAuctionItems()
        {
            try
            {
                int count = UtilConvert.ObjToInt(TextAddNumber.EditValue);
                Enums.Auction_gold_AddStyle addStyle = (Enums.Auction_gold_AddStyle)Enum.Parse(typeof(Enums.Auction_gold_AddStyle), ComStyle.EditValue.ToString());
                List<AuctionMain> checkedDatas = gridAuctions.GetCheckedDatas();
                // Auction_goldOwID is raised to 2000001 when it is below 2000000, then increased
                // by one for each row written. From 0 with four rows it ends at 2000005.
                if (AppCore.CurrentGameData.GmtoolSet.Auction_goldOwID < 2000000L)
                {
                    AppCore.CurrentGameData.GmtoolSet.Auction_goldOwID = 2000001L;
                }
                SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Enums.Database.taiwan_cain_auction_gold, null, true);
                int maxId = await sqlSugarClient.Queryable<AuctionMain>()
                    .MaxAsync<int>((AuctionMain it) => it.auction_id);
                // The gap of 100 above the current maximum means the first new row gets maxId +
                // 101. checked arithmetic turns an overflow into an exception, which the catch
                // reports.
                int auctionId = checked(maxId + 100);
                DateTime dt = DateTime.Now;
                // Every row in the batch shares one listing time (now) and one expiry computed
                // from 500 hours after now.
                int expireTime = UtilConvert.ObjToInt(StrHelper.TimeToLong(dt.AddHours(500.0)));
                // The seed comes from a new Guid's hash, so two batches started in the same tick
                // still get different random sequences.
                Random random = new Random(Guid.NewGuid().GetHashCode());
                List<AuctionMain> auctions = new List<AuctionMain>();
                for (int round = 0; round < count; round = checked(round + 1))
                {
                    // Each round fills copies, so the templates in the grid keep their own ids.
                    List<AuctionMain> roundRows = StrHelper.List_Clone<AuctionMain>(checkedDatas);
                    foreach (AuctionMain row in roundRows)
                    {
                        auctionId = checked(auctionId + 1);
                        GMTool.Models.DnfSql.GMTool_2021.GMToolSetting gmtoolSet = AppCore.CurrentGameData.GmtoolSet;
                        gmtoolSet.Auction_goldOwID = checked(gmtoolSet.Auction_goldOwID + 1L);
                        row.auction_id = auctionId;
                        row.buyer_name = string.Empty;
                        row.occ_time = dt;
                        row.price = -1L;
                        row.seal_cnt = 0;
                        row.buyer_id = -1;
                        row.owner_name = "GMTool";
                        // owner_id and owner_nexon_id append "0999" to the row's auction_id, so
                        // auction_id 601 gives 6010999 and "6010999".
                        row.owner_id = UtilConvert.ObjToInt(string.Format("{0}0999", row.auction_id));
                        row.owner_nexon_id = string.Format("{0}0999", row.auction_id);
                        row.extend_info = 0;
                        row.expire_time = expireTime;
                        // add_info is rewritten only for rows whose seal_flag is set. All other
                        // rows keep the template's value.
                        if (row.seal_flag)
                        {
                            if (addStyle == Enums.Auction_gold_AddStyle.品级随机)
                            {
                                // Random.Next has an exclusive upper bound, so the value ranges
                                // from 1 to 1013038647. The other style always uses 1013038648.
                                row.add_info = random.Next(1, 1013038648);
                            }
                            else
                            {
                                row.add_info = 1013038648;
                            }
                        }
                    }
                    auctions.AddRange(roundRows);
                }
                // All rows go in one insert after the loops, so a failure before this point writes
                // nothing. The status message reports the count the database returns.
                int added = await sqlSugarClient.Insertable(auctions).ExecuteCommandAsync();
                sqlSugarClient.Close();
                AppCore.ShowStatus(string.Format("上架成功 本次共上架：{0}个商品 重启服务端生效", added), false, null);
            }
            catch (Exception ex)
            {
                // On error the busy state is cleared and the message shown as an error. The caller
                // still re-enables the control afterwards.
                AppCore.SetBusy(false);
                AppCore.ShowStatus(ex.Message, true, null);
            }
        }
    }
}
