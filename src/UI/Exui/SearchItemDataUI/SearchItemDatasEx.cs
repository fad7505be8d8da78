/*
 * Provides a searchable grid of PvfItem code-table rows of one ItemStyle, with a bottom bar for
 * settings, import and export and a popup menu for copying or removing rows. The constructor
 * builds the GridEx, runs InitializeComponent to create the bar and editor objects, and then wires
 * the search and copy handlers. The Load handler adds the grid columns and sets item visibility
 * from AllowMultipleChoices and ItemStyle, so both must be set before the control loads. Searches
 * run on a worker task and hand the result list back to the grid through BeginInvoke. Import and
 * export use the gmtool_2021 database from AppCore.NowSql, with a SQLite file or a text file as
 * the exchange format, and each settings toggle is saved through DnfCommon.SaveGmtoolSetting.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpressEx.Grids;
using GMTool.UI.Exui.SearchItemDataUI.ImportPvf;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.UI;
using GMTool.UI.Exui.Grids;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Exui.SearchItemDataUI
{
    public partial class SearchItemDatasEx : XtraUserControl
    {
        /// <summary>
        /// Fill-docked result grid; searches, copy actions, row removal and the
        /// CheckData/CheckDatas accessors all read from or write to it.
        /// </summary>
        private GridEx<PvfItem> gridEx;

        /// <summary>
        /// Backing field for ItemStyle; SearchItems keeps only rows whose ItemType equals it, and
        /// Load uses it to decide whether the mail toggle is shown.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PvfItemStyle itemStyle;

        /// <summary>
        /// Designer fields are typed as object, so every use casts them; this one holds the
        /// Container made in InitializeComponent and is cast to IDisposable in Dispose.
        /// </summary>
        private object components;

        /// <summary>
        /// Owns the bottom bar, every bar item and the popup menu; both editors also use it as
        /// their menu manager.
        /// </summary>
        private object barManager1;

        private object BtnImportPvf;

        private object barDockControlTop;

        private object barDockControlBottom;

        private object barDockControlLeft;

        private object barDockControlRight;

        private object panelControl1;

        /// <summary>
        /// Combo offering name and code search types; InitializeComponent creates it hidden, with
        /// the name entry selected.
        /// </summary>
        private object comSearType;

        private object BtnSearch;

        private object panelControl2;

        private object bar3;

        private object CheckShowItemCode;

        private object MenuSetting;

        private object barSubItem3;

        private object BarImportFromDbFile;

        private object barSubItem4;

        private object BtnItemSaveDb;

        private object BarExtractToText;

        private object barSubItem2;

        private object barButtonItem4;

        /// <summary>
        /// Multi-select toggle; its handler shows or hides the Checked column and saves the choice
        /// into GmtoolSet.
        /// </summary>
        private object checkIsArrChecked;

        /// <summary>
        /// Shown while a search runs, while the grid is hidden.
        /// </summary>
        private object progressPanel1;

        private object barSubItem1;

        private object CopyItemName;

        private object CopyItemCode;

        private object CopyFilePath;

        private object RemoveCheckDatas;

        /// <summary>
        /// Given to gridEx as its context menu; it holds the copy submenu and the remove-checked
        /// item.
        /// </summary>
        private object popupMenu1;

        /// <summary>
        /// Mail toggle, saved as GmtoolSet.CheckPostalStylEautomaticEdit; Load shows it only for
        /// the 物品_道具 style.
        /// </summary>
        private object CheckPostalStylEautomaticEdit;

        /// <summary>
        /// Read only in the Load handler, so changing it after the control has loaded has no effect
        /// on the columns or the toggle.
        /// </summary>
        public bool AllowMultipleChoices { get; set; }

        public PvfItemStyle ItemStyle
        {
            get
            {
                return itemStyle;
            }

            set
            {
                itemStyle = value;
            }
        }

        /// <summary>
        /// Order matters: InitializeComponent must run before the following lines, because they
        /// cast fields that it creates.
        /// </summary>
        public SearchItemDatasEx()
        {
            // The grid exists before InitializeComponent but is added to Controls only after it,
            // following the designer-created panel and dock controls.
            gridEx = new GridEx<PvfItem> { Dock = DockStyle.Fill };
            // InitializeComponent replaces this with a Container; Dispose skips disposal while it
            // is null.
            components = null;
            InitializeComponent();
            ((RepositoryItemTextEdit)((ButtonEdit)BtnSearch).Properties).NullValuePrompt = "输入关键字 按回车查询";
            ((ButtonEdit)BtnSearch).ButtonClick
            += new ButtonPressedEventHandler(BtnSearch_ButtonClick);
            ((Control)BtnSearch).KeyDown
            += new KeyEventHandler(BtnSearch_KeyDown);
            ((BarItem)CopyItemCode).ItemClick += new ItemClickEventHandler(CopyItemCode_ItemClick);
            ((BarItem)CopyFilePath).ItemClick += new ItemClickEventHandler(CopyFilePath_ItemClick);
            // The grid takes whatever client area the top panel, progress panel and bar dock
            // controls leave free.
            Controls.Add(gridEx);
            // Right-clicking the grid opens popupMenu1 with the copy and remove actions.
            gridEx.PoupMenuEx = (PopupMenu)popupMenu1;
        }

        /// <summary>
        /// Lets the hosting form read or subscribe to the multi-select toggle directly.
        /// </summary>
        public BarCheckItem CheckBoxItem
        {
            get
            {
                return (BarCheckItem)checkIsArrChecked;
            }
        }

        /// <summary>
        /// Opens the PVF import form modally, centred on the parent, and disposes it once the
        /// dialog closes.
        /// </summary>
        private void BtnImportPvf_ItemClick(object sender, ItemClickEventArgs e)
        {
            Form formImportPvf = new FormImportPvf
            {
                StartPosition = FormStartPosition.CenterParent
            };
            formImportPvf.ShowDialog();
            formImportPvf.Dispose();
        }

        private void SearchItemDatasEx_Load(object sender, EventArgs e)
        {
            // Stays false when multi-select is not allowed, so the Checked column is created
            // hidden.
            bool isSelects = false;
            if (AllowMultipleChoices)
            {
                ((BarItem)checkIsArrChecked).Visibility = BarItemVisibility.Always;
                // Restores the multi-select choice that checkIsArrChecked_CheckedChanged last
                // saved.
                isSelects = AppCore.CurrentGameData.GmtoolSet.FormSearchItemExIsSelects;
                ((BarCheckItem)checkIsArrChecked).Checked = isSelects;
            }
            else
            {
                ((BarItem)checkIsArrChecked).Visibility = BarItemVisibility.Never;
            }
            // The Checked column is added before the name and code columns; SetCheckedChanged and
            // checkIsArrChecked_CheckedChanged address it as Columns[0].
            gridEx.View.Columns.Add(new GridColumnEx
            {
                FieldName = "Checked",
                AllowEdit = false,
                Width = 15,
                HAlignment = HorzAlignment.Center,
                Visible = isSelects
            });
            // The code column starts hidden; CheckShowItemCode_CheckedChanged finds it by
            // FieldName and toggles it.
            GridColumn[] columns = new GridColumnEx[2]
            {
                new GridColumnEx
                {
                    FieldName = "ItemNameGrid",
                    AllowEdit = false,
                    HAlignment = HorzAlignment.Center,
                    Caption = "名称"
                },
                new GridColumnEx
                {
                    FieldName = "ItemCode",
                    AllowEdit = false,
                    HAlignment = HorzAlignment.Center,
                    Caption = "代码",
                    Visible = false
                }
            };

            gridEx.AddColumns(columns);

            if (AllowMultipleChoices)
            {
                // Turns on the grid's multiple-choice mode only when the host allows it; otherwise
                // the grid keeps its default.
                gridEx.ExMultipleChoice = true;
            }
            ((BarCheckItem)checkIsArrChecked).CheckedChanged += new ItemClickEventHandler(checkIsArrChecked_CheckedChanged);
            // The mail toggle applies only to the 物品_道具 style; every other style hides it and
            // returns early.
            if (ItemStyle != PvfItemStyle.物品_道具)
            {
                ((BarItem)CheckPostalStylEautomaticEdit).Visibility = BarItemVisibility.Never;
                return;
            }
            ((BarItem)CheckPostalStylEautomaticEdit).Visibility = BarItemVisibility.Always;
        }

        /// <summary>
        /// Matches columns by FieldName rather than by index, so it still works if columns are
        /// reordered.
        /// </summary>
        private void CheckShowItemCode_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            foreach (GridColumn column in gridEx.View.Columns)
            {
                if (column.FieldName.Equals("ItemCode"))
                {
                    column.Visible = ((BarCheckItem)CheckShowItemCode).Checked;
                }
            }
        }

        /// <summary>
        /// The row under focus in the grid, as returned by GetFocusedData.
        /// </summary>
        public PvfItem CheckData
        {
            get
            {
                return gridEx.GetFocusedData;
            }
        }

        /// <summary>
        /// The rows ticked in the Checked column, as collected by GetCheckedDatas.
        /// </summary>
        public List<PvfItem> CheckDatas
        {
            get
            {
                return gridEx.GetCheckedDatas();
            }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView View
        {
            get
            {
                return gridEx.View;
            }
        }

        /// <summary>
        /// Locks the control into single choice by hiding the Checked column and disabling both
        /// toggles so the user cannot turn them back on; it must be called after Load, because Load
        /// is what adds the column.
        /// </summary>
        public void SetCheckedChanged()
        {
            gridEx.View.Columns[0].Visible = false;
            ((BarItem)checkIsArrChecked).Enabled = false;
            ((BarItem)CheckPostalStylEautomaticEdit).Enabled = false;
        }

        private void RemoveCheckDatas_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Removes the checked rows from the grid only; nothing in this method touches the
            // database.
            gridEx.DeleteCheckRow();
        }

        /// <summary>
        /// The type selects the field to copy: 0 is the name, 1 the code and 2 the file path; any
        /// other value copies nothing. With no focused row it does nothing, and any exception is
        /// shown as an error message.
        /// </summary>
        private void CopyFocusedData(uint type)
        {
            try
            {
                PvfItem getFocusedData = gridEx.GetFocusedData;
                if (getFocusedData != null)
                {
                    switch (type)
                    {
                        case 0u:
                            StrHelper.CopyToClipboard(getFocusedData.ItemNameGrid);
                            break;
                        case 1u:
                            // ItemCode is copied as its ToString text.
                            StrHelper.CopyToClipboard(getFocusedData.ItemCode.ToString());
                            break;
                        case 2u:
                            StrHelper.CopyToClipboard(getFocusedData.FilePath);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg(ex.Message, true, null);
            }
        }

        private void CopyFilePath_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyFocusedData(2u);
        }

        private void CopyItemCode_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyFocusedData(1u);
        }

        private void CopyItemName_ItemClick(object sender, ItemClickEventArgs e)
        {
            // CopyItemName is wired in InitializeComponent, while the other two copy items are
            // wired in the constructor.
            CopyFocusedData(0u);
        }

        /// <summary>
        /// Lets the host read whether the mail toggle is checked.
        /// </summary>
        public bool CheckPostalStylEautomaticEditState
        {
            get
            {
                return ((BarCheckItem)CheckPostalStylEautomaticEdit).Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                ((IDisposable)components).Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bottom bar with the settings menu, the multi-select toggle and the mail
        /// toggle; the settings menu holds the import submenu, the export submenu and the show-code
        /// toggle. MaxItemId is 21, one above the highest item Id of 20. Begin/EndInit and
        /// Suspend/ResumeLayout bracket the setup so that layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SearchItemDatasEx));

            barManager1 = new DevExpress.XtraBars.BarManager((IContainer)components);

            bar3 = new Bar();

            MenuSetting = new BarSubItem();

            barSubItem3 = new BarSubItem();

            BtnImportPvf = new BarButtonItem();

            BarImportFromDbFile = new BarButtonItem();

            barSubItem4 = new BarSubItem();

            BtnItemSaveDb = new BarButtonItem();

            BarExtractToText = new BarButtonItem();

            CheckShowItemCode = new BarCheckItem();

            checkIsArrChecked = new BarCheckItem();

            CheckPostalStylEautomaticEdit = new BarCheckItem();

            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();

            barSubItem2 = new BarSubItem();

            barButtonItem4 = new BarButtonItem();

            barSubItem1 = new BarSubItem();

            CopyItemName = new BarButtonItem();

            CopyItemCode = new BarButtonItem();

            CopyFilePath = new BarButtonItem();

            RemoveCheckDatas = new BarButtonItem();

            panelControl1 = new PanelControl();

            BtnSearch = new ButtonEdit();

            panelControl2 = new PanelControl();

            comSearType = new ComboBoxEdit();

            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

            popupMenu1 = new PopupMenu((IContainer)components);

            ((ISupportInitialize)barManager1).BeginInit();

            ((ISupportInitialize)panelControl1).BeginInit();

            ((Control)panelControl1).SuspendLayout();

            ((ISupportInitialize)((ButtonEdit)BtnSearch).Properties).BeginInit();

            ((ISupportInitialize)panelControl2).BeginInit();

            ((ISupportInitialize)((ComboBoxEdit)comSearType).Properties).BeginInit();

            ((ISupportInitialize)popupMenu1).BeginInit();

            SuspendLayout();

            ((DevExpress.XtraBars.BarManager)barManager1).Bars.AddRange(
                new Bar[1] { (Bar)bar3 }
            );

            ((DevExpress.XtraBars.BarManager)barManager1).DockControls.Add(
                (BarDockControl)barDockControlTop
            );

            ((DevExpress.XtraBars.BarManager)barManager1).DockControls.Add(
                (BarDockControl)barDockControlBottom
            );

            ((DevExpress.XtraBars.BarManager)barManager1).DockControls.Add(
                (BarDockControl)barDockControlLeft
            );

            ((DevExpress.XtraBars.BarManager)barManager1).DockControls.Add(
                (BarDockControl)barDockControlRight
            );

            ((DevExpress.XtraBars.BarManager)barManager1).Form = this;
            ((DevExpress.XtraBars.BarManager)barManager1).Items.AddRange(
                new BarItem[17]
            {
                (BarItem)BtnImportPvf,
                (BarItem)CheckShowItemCode,
                (BarItem)MenuSetting,
                (BarItem)BarExtractToText,
                (BarItem)BtnItemSaveDb,
                (BarItem)barSubItem2,
                (BarItem)barButtonItem4,
                (BarItem)BarImportFromDbFile,
                (BarItem)barSubItem3,
                (BarItem)barSubItem4,
                (BarItem)checkIsArrChecked,
                (BarItem)barSubItem1,
                (BarItem)CopyItemName,
                (BarItem)CopyItemCode,
                (BarItem)CopyFilePath,
                (BarItem)RemoveCheckDatas,
                (BarItem)CheckPostalStylEautomaticEdit
            }
            );

            ((DevExpress.XtraBars.BarManager)barManager1).MaxItemId = 21;
            ((Bar)bar3).BarName = "Custom 3";
            ((Bar)bar3).DockCol = 0;
            ((Bar)bar3).DockRow = 0;
            ((Bar)bar3).DockStyle = BarDockStyle.Bottom;
            ((Bar)bar3).LinksPersistInfo.AddRange(new LinkPersistInfo[3]
            {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, (BarItem)MenuSetting, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo((BarItem)checkIsArrChecked),
                new LinkPersistInfo((BarItem)CheckPostalStylEautomaticEdit)
            });
            ((Bar)bar3).OptionsBar.AllowQuickCustomization = false;
            ((Bar)bar3).OptionsBar.DrawDragBorder = false;
            ((Bar)bar3).OptionsBar.RotateWhenVertical = false;
            ((Bar)bar3).OptionsBar.UseWholeRow = true;
            ((Bar)bar3).Text = "Custom 3";

            ((BarItem)MenuSetting).Caption = "设置";

            ((BarItem)MenuSetting).Id = 3;

            ((ImageOptions)((BarItem)MenuSetting).ImageOptions).SvgImage = (SvgImage)componentResourceManager.GetObject("MenuSetting.ImageOptions.SvgImage");

            ((BarLinkContainerItem)MenuSetting).LinksPersistInfo.AddRange(new LinkPersistInfo[3]
            {
                new LinkPersistInfo((BarItem)barSubItem3),
                new LinkPersistInfo((BarItem)barSubItem4),
                new LinkPersistInfo(BarLinkUserDefines.Caption, (BarItem)CheckShowItemCode, "显示代码", true)
            });

            ((BarItem)MenuSetting).Name = "MenuSetting";

            ((BarItem)barSubItem3).Caption = "导入";

            ((BarItem)barSubItem3).Id = 10;

            ((ImageOptions)((BarItem)barSubItem3).ImageOptions).SvgImage = (SvgImage)componentResourceManager.GetObject("barSubItem3.ImageOptions.SvgImage");

            ((BarLinkContainerItem)barSubItem3).LinksPersistInfo.AddRange(
                new LinkPersistInfo[2]
                {
                new LinkPersistInfo((BarItem)BtnImportPvf),
                new LinkPersistInfo((BarItem)BarImportFromDbFile)
                }
            );

            ((BarItem)barSubItem3).Name = "barSubItem3";

            ((BarItem)BtnImportPvf).Caption = "从PVF导入";

            ((BarItem)BtnImportPvf).Id = 0;

            ((ImageOptions)((BarItem)BtnImportPvf).ImageOptions).SvgImage = (SvgImage)componentResourceManager.GetObject("BtnImportPvf.ImageOptions.SvgImage");

            ((BarItem)BtnImportPvf).Name = "BtnImportPvf";

            ((BarItem)BtnImportPvf).ItemClick += new ItemClickEventHandler(BtnImportPvf_ItemClick);

            ((BarItem)BarImportFromDbFile).Caption = "从DB文件导入";

            ((BarItem)BarImportFromDbFile).Id = 9;

            ((ImageOptions)((BarItem)BarImportFromDbFile).ImageOptions).SvgImage = (SvgImage)componentResourceManager.GetObject("BarImportFromDbFile.ImageOptions.SvgImage");

            ((BarItem)BarImportFromDbFile).Name = "BarImportFromDbFile";

            ((BarItem)BarImportFromDbFile).ItemClick += new ItemClickEventHandler(BarImportFromDbFile_ItemClick);

            ((BarItem)barSubItem4).Caption = "导出";

            ((BarItem)barSubItem4).Id = 11;

            ((ImageOptions)((BarItem)barSubItem4).ImageOptions).SvgImage = (SvgImage)componentResourceManager.GetObject("barSubItem4.ImageOptions.SvgImage");

            ((BarLinkContainerItem)barSubItem4).LinksPersistInfo.AddRange(
                new LinkPersistInfo[2]
                {
                new LinkPersistInfo((BarItem)BtnItemSaveDb),
                new LinkPersistInfo((BarItem)BarExtractToText)
                }
            );

            ((BarItem)barSubItem4).Name = "barSubItem4";

            ((BarItem)BtnItemSaveDb).Caption = "导出为DB文件";

            ((BarItem)BtnItemSaveDb).Id = 6;

            ((ImageOptions)((BarItem)BtnItemSaveDb).ImageOptions).SvgImage = (SvgImage)componentResourceManager.GetObject("BtnItemSaveDb.ImageOptions.SvgImage");

            ((BarItem)BtnItemSaveDb).Name = "BtnItemSaveDb";

            ((BarItem)BtnItemSaveDb).ItemClick += new ItemClickEventHandler(BtnItemSaveDb_ItemClick);

            ((BarItem)BarExtractToText).Caption = "导出 代码----名称";

            ((BarItem)BarExtractToText).Id = 5;

            ((ImageOptions)((BarItem)BarExtractToText).ImageOptions).SvgImage = (SvgImage)componentResourceManager.GetObject("BarExtractToText.ImageOptions.SvgImage");

            ((BarItem)BarExtractToText).Name = "BarExtractToText";

            ((BarItem)BarExtractToText).ItemClick += new ItemClickEventHandler(BarExtractToText_ItemClick);

            ((BarItem)CheckShowItemCode).Caption = "显示代码";

            ((BarCheckItem)CheckShowItemCode).CheckBoxVisibility = CheckBoxVisibility.BeforeText;

            ((BarItem)CheckShowItemCode).Id = 2;

            ((ImageOptions)((BarItem)CheckShowItemCode).ImageOptions).SvgImage = (SvgImage)componentResourceManager.GetObject("CheckShowItemCode.ImageOptions.SvgImage");

            ((BarItem)CheckShowItemCode).Name = "CheckShowItemCode";

            ((BarItem)CheckShowItemCode).PaintStyle = BarItemPaintStyle.CaptionGlyph;

            ((BarCheckItem)CheckShowItemCode).CheckedChanged += new ItemClickEventHandler(CheckShowItemCode_CheckedChanged);

            ((BarItem)checkIsArrChecked).Caption = "允许多选";

            ((BarCheckItem)checkIsArrChecked).CheckBoxVisibility = CheckBoxVisibility.BeforeText;

            ((BarItem)checkIsArrChecked).Id = 13;

            ((BarItem)checkIsArrChecked).Name = "checkIsArrChecked";

            ((BarItem)CheckPostalStylEautomaticEdit).Caption = "关闭邮件自动识别";

            ((BarCheckItem)CheckPostalStylEautomaticEdit).CheckBoxVisibility = CheckBoxVisibility.BeforeText;

            ((BarItem)CheckPostalStylEautomaticEdit).Id = 20;

            ((BarItem)CheckPostalStylEautomaticEdit).Name = "CheckPostalStylEautomaticEdit";

            ((BarCheckItem)CheckPostalStylEautomaticEdit).CheckedChanged += new ItemClickEventHandler(CheckPostalStylEautomaticEdit_CheckedChanged);

            ((Control)barDockControlTop).CausesValidation = false;
            ((BarDockControl)barDockControlTop).Dock = DockStyle.Top;

            ((BarDockControl)barDockControlTop).Location = new System.Drawing.Point(0, 0);

            ((DevExpress.XtraBars.Controls.CustomControl)barDockControlTop).Manager = (DevExpress.XtraBars.BarManager)barManager1;

            ((BarDockControl)barDockControlTop).Size = new System.Drawing.Size(458, 0);

            ((Control)barDockControlBottom).CausesValidation = false;

            ((BarDockControl)barDockControlBottom).Dock = DockStyle.Bottom;

            ((BarDockControl)barDockControlBottom).Location = new System.Drawing.Point(0, 250);

            ((DevExpress.XtraBars.Controls.CustomControl)barDockControlBottom).Manager = (DevExpress.XtraBars.BarManager)barManager1;

            ((BarDockControl)barDockControlBottom).Size = new System.Drawing.Size(458, 28);

            ((Control)barDockControlLeft).CausesValidation = false;

            ((BarDockControl)barDockControlLeft).Dock = DockStyle.Left;

            ((BarDockControl)barDockControlLeft).Location = new System.Drawing.Point(0, 0);

            ((DevExpress.XtraBars.Controls.CustomControl)barDockControlLeft).Manager = (DevExpress.XtraBars.BarManager)barManager1;

            ((BarDockControl)barDockControlLeft).Size = new System.Drawing.Size(0, 250);

            ((Control)barDockControlRight).CausesValidation = false;

            ((BarDockControl)barDockControlRight).Dock = DockStyle.Right;

            ((BarDockControl)barDockControlRight).Location = new System.Drawing.Point(458, 0);

            ((DevExpress.XtraBars.Controls.CustomControl)barDockControlRight).Manager = (DevExpress.XtraBars.BarManager)barManager1;

            ((BarDockControl)barDockControlRight).Size = new System.Drawing.Size(0, 250);

            ((BarItem)barSubItem2).Caption = "导入";

            ((BarItem)barSubItem2).Id = 7;

            ((BarLinkContainerItem)barSubItem2).LinksPersistInfo.AddRange(new LinkPersistInfo[2]
            {
                new LinkPersistInfo((BarItem)barButtonItem4),
                new LinkPersistInfo((BarItem)BarImportFromDbFile)
            });

            ((BarItem)barSubItem2).Name = "barSubItem2";

            ((BarItem)barButtonItem4).Caption = "从PVF导入";

            ((BarItem)barButtonItem4).Id = 8;

            ((BarItem)barButtonItem4).Name = "barButtonItem4";

            ((BarItem)barSubItem1).Caption = "复制";

            ((BarItem)barSubItem1).Id = 15;

            ((ImageOptions)((BarItem)barSubItem1).ImageOptions).SvgImage = (SvgImage)componentResourceManager.GetObject("barSubItem1.ImageOptions.SvgImage");

            ((BarLinkContainerItem)barSubItem1).LinksPersistInfo.AddRange(new LinkPersistInfo[3]
            {
                new LinkPersistInfo((BarItem)CopyItemName),
                new LinkPersistInfo((BarItem)CopyItemCode),
                new LinkPersistInfo((BarItem)CopyFilePath)
            });

            ((BarItem)barSubItem1).Name = "barSubItem1";

            ((BarItem)CopyItemName).Caption = "名称";

            ((BarItem)CopyItemName).Id = 16;

            ((BarItem)CopyItemName).Name = "CopyItemName";

            ((BarItem)CopyItemName).ItemClick += new ItemClickEventHandler(CopyItemName_ItemClick);

            ((BarItem)CopyItemCode).Caption = "代码";

            ((BarItem)CopyItemCode).Id = 17;

            ((BarItem)CopyItemCode).Name = "CopyItemCode";

            ((BarItem)CopyFilePath).Caption = "路径";

            ((BarItem)CopyFilePath).Id = 18;

            ((BarItem)CopyFilePath).Name = "CopyFilePath";

            ((BarItem)RemoveCheckDatas).Caption = "移除选中";

            ((BarItem)RemoveCheckDatas).Id = 19;

            ((ImageOptions)((BarItem)RemoveCheckDatas).ImageOptions).SvgImage = (SvgImage)componentResourceManager.GetObject("RemoveCheckDatas.ImageOptions.SvgImage");

            ((BarItem)RemoveCheckDatas).Name = "RemoveCheckDatas";

            ((BarItem)RemoveCheckDatas).ItemClick += new ItemClickEventHandler(RemoveCheckDatas_ItemClick);
            ((Control)panelControl1).Controls.Add((Control)BtnSearch);
            ((Control)panelControl1).Controls.Add((Control)panelControl2);
            ((Control)panelControl1).Controls.Add((Control)comSearType);
            ((Control)panelControl1).Dock = DockStyle.Top;

            ((Control)panelControl1).Location = new System.Drawing.Point(0, 0);

            ((Control)panelControl1).Name = "panelControl1";

            ((Control)panelControl1).Size = new System.Drawing.Size(458, 20);

            ((Control)panelControl1).TabIndex = 19;

            ((Control)BtnSearch).Dock = DockStyle.Top;

            ((Control)BtnSearch).Location = new System.Drawing.Point(64, 2);

            ((BaseEdit)BtnSearch).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)barManager1;

            ((Control)BtnSearch).Name = "BtnSearch";

            ((RepositoryItem)((ButtonEdit)BtnSearch).Properties).BorderStyle = (BorderStyles)0;

            ((ButtonEdit)BtnSearch).Properties.Buttons.AddRange(
                new EditorButton[1]
                {
                new EditorButton((ButtonPredefines)9)
                }
            );

            ((Control)BtnSearch).Size = new System.Drawing.Size(392, 18);

            ((Control)BtnSearch).TabIndex = 6;

            ((Control)panelControl2).Dock = DockStyle.Left;

            ((Control)panelControl2).Location = new System.Drawing.Point(63, 2);

            ((Control)panelControl2).Name = "panelControl2";

            ((Control)panelControl2).Size = new System.Drawing.Size(1, 16);

            ((Control)panelControl2).TabIndex = 1;

            ((Control)panelControl2).Visible = false;

            ((Control)comSearType).Dock = DockStyle.Left;

            ((BaseEdit)comSearType).EditValue = "名称";

            ((Control)comSearType).Location = new System.Drawing.Point(2, 2);

            ((BaseEdit)comSearType).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)barManager1;

            ((Control)comSearType).Name = "comSearType";

            ((RepositoryItem)((ComboBoxEdit)comSearType).Properties).AllowFocused = false;

            ((RepositoryItem)((ComboBoxEdit)comSearType).Properties).BorderStyle = (BorderStyles)0;

            ((RepositoryItemButtonEdit)((ComboBoxEdit)comSearType).Properties).Buttons.AddRange(
                new EditorButton[1]
                {
                new EditorButton((ButtonPredefines)(-5))
                }
            );

            ((ComboBoxEdit)comSearType).Properties.Items.AddRange(
                new object[2]
                {
                "名称",
                "代码"
                }
            );

            ((RepositoryItemButtonEdit)((ComboBoxEdit)comSearType).Properties).TextEditStyle = TextEditStyles.HideTextEditor;
            ((Control)comSearType).Size = new System.Drawing.Size(61, 18);
            ((Control)comSearType).TabIndex = 0;
            ((Control)comSearType).Visible = false;

            ((BaseStyleControl)progressPanel1).Appearance.BackColor = System.Drawing.Color.Transparent;

            ((BaseStyleControl)progressPanel1).Appearance.Options.UseBackColor = true;

            ((Control)progressPanel1).Dock = DockStyle.Top;

            ((Control)progressPanel1).Location = new System.Drawing.Point(0, 20);
            ((Control)progressPanel1).Name = "progressPanel1";

            ((Control)progressPanel1).Size = new System.Drawing.Size(458, 78);
            ((Control)progressPanel1).TabIndex = 30;

            ((Control)progressPanel1).Text = "progressPanel1";

            ((Control)progressPanel1).Visible = false;

            ((DevExpress.XtraBars.PopupMenuBase)popupMenu1).LinksPersistInfo.AddRange(
                new LinkPersistInfo[2]
                {
                new LinkPersistInfo((BarItem)barSubItem1),
                new LinkPersistInfo((BarItem)RemoveCheckDatas)
                }
            );

            ((DevExpress.XtraBars.PopupMenuBase)popupMenu1).Manager = (DevExpress.XtraBars.BarManager)barManager1;

            ((DevExpress.XtraBars.PopupMenuBase)popupMenu1).Name = "popupMenu1";

            ((ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);

            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add((Control)progressPanel1);
            Controls.Add((Control)panelControl1);
            Controls.Add((Control)barDockControlLeft);
            Controls.Add((Control)barDockControlRight);
            Controls.Add((Control)barDockControlBottom);
            Controls.Add((Control)barDockControlTop);
            Name = "SearchItemDatasEx";
            ((Control)this).Size = new System.Drawing.Size(458, 278);
            Load += new EventHandler(SearchItemDatasEx_Load);
            ((ISupportInitialize)barManager1).EndInit();
            ((ISupportInitialize)panelControl1).EndInit();
            ((Control)panelControl1).ResumeLayout(false);
            ((ISupportInitialize)((ButtonEdit)BtnSearch).Properties).EndInit();
            ((ISupportInitialize)panelControl2).EndInit();
            ((ISupportInitialize)((ComboBoxEdit)comSearType).Properties).EndInit();
            ((ISupportInitialize)popupMenu1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        private async void BtnSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts a search; it runs the same sequence as the search button.
            if (e.KeyCode == Keys.Return)
            {
                ((Control)progressPanel1).Visible = true;
                // Clears the old results before hiding the grid, so stale rows never reappear when
                // it is shown again.
                gridEx.Grid.DataSource = null;
                gridEx.Visible = false;
                // Disabling the whole control during the await blocks a second search or any menu
                // action until the query finishes.
                Enabled = false;
                // Task.Run unwraps SearchItems' Task<bool>, so the lines below run only after the
                // query and its result hand-off are queued.
                await Task.Run(() => SearchItems());
                Enabled = true;
                ((Control)progressPanel1).Visible = false;
                gridEx.Visible = true;
            }
        }

        /// <summary>
        /// Button click path; same steps as the Enter-key handler.
        /// </summary>
        private async void BtnSearch_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ((Control)progressPanel1).Visible = true;
            gridEx.Grid.DataSource = null;
            gridEx.Visible = false;
            Enabled = false;
            await Task.Run(() => SearchItems());
            Enabled = true;
            ((Control)progressPanel1).Visible = false;
            gridEx.Visible = true;
        }

        private async Task<bool> SearchItems()
        {
            try
            {
                // The typed keyword is passed through GbkToLatin1New and then trimmed; trimming is
                // skipped for null or empty text.
                string keyword = ((Control)BtnSearch).Text.GbkToLatin1New();
                if (!string.IsNullOrEmpty(keyword))
                {
                    keyword = keyword.Trim();
                }
                SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                // Switches the MySQL connection to the latin1 character set before the query, to
                // match the keyword conversion above.
                db.Ado.ExecuteCommand("set names latin1");
                // Keeps rows whose ItemName contains the keyword and whose ItemType equals
                // ItemStyle.
                List<PvfItem> list = await db.Queryable<PvfItem>().Where((PvfItem a) => a.ItemName.Contains(keyword) && a.ItemType == ItemStyle).ToListAsync();
                ((Control)this).BeginInvoke(new MethodInvoker(delegate
                {
                    // Runs on the UI thread through BeginInvoke, because this method executes
                    // inside Task.Run.
                    gridEx.Grid.DataSource = list;
                }));
                if (list != null)
                {
                    // Reports the number of rows found in the status bar.
                    AppCore.ShowStatus(string.Format("代码查询完毕 共有：{0}条记录", list.Count), false, null);
                }
            }
            catch (Exception ex)
            {
                // Query errors go to the status bar, not to a message box; in either case the
                // method returns true.
                AppCore.ShowStatus("查询代码时发生错误：" + ex.Message, false, null);
            }

            return true;
        }

        private async void BtnItemSaveDb_ItemClick(object sender, ItemClickEventArgs e)
        {
            string ext = ".db";
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "GMTool代码表（*" + ext + "）|*.db",
                FilterIndex = 0,
                RestoreDirectory = true,
                FileName = "GMTool代码表"
            };

            // Nothing happens if the dialog is cancelled; the busy state wraps only the export
            // itself.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                AppCore.SetBusy(true);
                await ExportToDbFile(saveFileDialog.FileName);
                AppCore.SetBusy(false);
            }
        }

        private async Task ExportToDbFile(string filePath)
        {
            try
            {
                SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                // Reads every PvfItem row of all styles, not just the current ItemStyle or the
                // rows shown in the grid.
                List<PvfItem> list = await db.Queryable<PvfItem>().ToListAsync();
                // An empty table stops the export before any existing file is touched.
                if (list == null || list.Count == 0)
                {
                    AppCore.ShowMsg("", true, null);
                    return;
                }
                // An existing file is deleted and then checked again; if it still exists, the
                // export stops instead of writing into it.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                if (File.Exists(filePath))
                {
                    AppCore.ShowMsg("", true, null);
                    return;
                }
                // Moves the display name into SqliteName and clears ItemName on these in-memory
                // objects only; ImportFromDbFile reverses this mapping.
                foreach (PvfItem pvfItem in list)
                {
                    pvfItem.SqliteName = pvfItem.ItemNameGrid;
                    pvfItem.ItemName = null;
                }
                // ConfCommon.MachItemData writes the prepared list into the file.
                await ConfCommon.MachItemData(filePath, list);
                AppCore.ShowStatus("导出完毕路径：" + filePath, false, null);
                AppCore.ShowMsg("导出完毕路径：" + filePath, false, null);
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg(ex.Message, true, null);
            }
        }

        private async void BarExtractToText_ItemClick(object sender, ItemClickEventArgs e)
        {
            string ext = ".txt";
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "GMTool代码表（*" + ext + "）|*.txt",
                FilterIndex = 0,
                RestoreDirectory = true,
                FileName = "GMTool代码表"
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                AppCore.SetBusy(true);
                await ExportToTextFile(saveFileDialog.FileName);
                AppCore.SetBusy(false);
            }
        }

        private async Task ExportToTextFile(string filePath)
        {
            try
            {
                SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                // As with the DB export, every row is read regardless of ItemStyle.
                List<PvfItem> list = await db.Queryable<PvfItem>().ToListAsync();
                if (list == null || list.Count == 0)
                {
                    AppCore.ShowMsg("", true, null);
                    return;
                }
                StringBuilder stringBuilder = new StringBuilder();
                foreach (PvfItem pvfItem in list)
                {
                    // One line per row as code, four dashes, then display name; for example code
                    // 1234 becomes "1234----" followed by the name.
                    stringBuilder.AppendLine(pvfItem.ItemCode + "----" + pvfItem.ItemNameGrid);
                }
                // Overwrites any existing file and writes the text as UTF-8.
                File.WriteAllText(filePath, stringBuilder.ToString(), Encoding.UTF8);
                AppCore.ShowStatus("导出完毕路径：" + filePath, false, null);
                AppCore.ShowMsg("导出完毕路径：" + filePath, false, null);
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg(ex.Message, true, null);
            }
        }

        private async void BarImportFromDbFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "GMTool代码表|*.db"
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                AppCore.SetBusy(true);
                await ImportFromDbFile(openFileDialog.FileName);
                AppCore.SetBusy(false);
            }
        }

        private async Task ImportFromDbFile(string filePath)
        {
            // The chosen file is opened as a SQLite database through SqlSugar, with tables mapped
            // from entity attributes.
            string connectionString = "DataSource=" + filePath;
            try
            {
                SqlSugarClient db = new SqlSugarClient(new ConnectionConfig
                {
                    ConnectionString = connectionString,
                    DbType = DbType.Sqlite,
                    IsAutoCloseConnection = true,
                    InitKeyType = InitKeyType.Attribute
                });
                List<PvfItem> list = await db.Queryable<PvfItem>().ToListAsync();
                // An empty or unreadable table stops the import before the server table is
                // changed.
                if (list == null || list.Count == 0)
                {
                    AppCore.ShowMsg("", true, null);
                    return;
                }
                foreach (PvfItem pvfItem in list)
                {
                    // Reverses the export mapping: SqliteName goes through GbkToLatin1New back
                    // into ItemName and is then cleared.
                    pvfItem.ItemName = pvfItem.SqliteName.GbkToLatin1New();
                    pvfItem.SqliteName = null;
                }
                SqlSugarClient db2 = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                // The highest Id is captured before the insert, so every row that existed
                // beforehand has an Id no greater than lastId.
                int lastId = await db2.Queryable<PvfItem>().MaxAsync(it => it.Id);
                // A single row only needs the latin1 character set; larger batches prepare the
                // connection through StrHelper.CodeSql instead.
                if (list.Count == 1)
                {
                    db2.Ado.ExecuteCommand("set names latin1");
                }
                else
                {
                    StrHelper.CodeSql(db2);
                }
                int result = await db2.Insertable(list).ExecuteCommandAsync();
                // Deleting after the insert means that if the insert throws, the catch skips this
                // line and the existing rows stay.
                await db2.Deleteable<PvfItem>().Where(it => it.Id <= lastId).ExecuteCommandAsync();
                // Resets the character set to latin1 before the code tables are reloaded from the
                // same connection.
                db2.Ado.ExecuteCommand("set names latin1");
                // Reloads the in-memory code tables on a worker thread so the UI stays responsive.
                await Task.Run(() => AppCore.CurrentGameData.LoadCodeTables(db2));
                string text = $"导入完毕 本次共导入：{result}个代码";
                AppCore.ShowStatus(text, false, null);
                AppCore.ShowMsg(text, false, null);
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg(ex.Message, true, null);
            }
        }

        private async void checkIsArrChecked_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            AppCore.SetBusy(true);
            // Moves the Checked column to the first position, shows or hides it to match the
            // toggle, and widens it to 20.
            gridEx.View.Columns[0].VisibleIndex = 0;
            gridEx.View.Columns[0].Visible = ((BarCheckItem)checkIsArrChecked).Checked;
            gridEx.View.Columns[0].Width = 20;
            // The choice is stored in GmtoolSet, and Load reads it back the next time the control
            // loads.
            AppCore.CurrentGameData.GmtoolSet.FormSearchItemExIsSelects = ((BarCheckItem)checkIsArrChecked).Checked;
            DnfCommon dnfCommon = new DnfCommon(null);
            try
            {
                await dnfCommon.SaveGmtoolSetting();
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg(ex.Message, true, null);
            }
            // Busy is cleared whether or not the save threw, because the catch handles the error
            // first.
            AppCore.SetBusy(false);
        }

        private async void CheckPostalStylEautomaticEdit_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            AppCore.SetBusy(true);
            try
            {
                DnfCommon dnfCommon = new DnfCommon(null);
                // Stores the toggle state in GmtoolSet and saves it; any failure is shown as a
                // message before busy is cleared.
                AppCore.CurrentGameData.GmtoolSet.CheckPostalStylEautomaticEdit = ((BarCheckItem)CheckPostalStylEautomaticEdit).Checked;
                await dnfCommon.SaveGmtoolSetting();
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg(ex.Message, true, null);
            }
            AppCore.SetBusy(false);
        }
    }


}
