/*
 * Builds a docked panel where a top navigation bar switches the pages of a tab control whose
 * headers are hidden: one page holds a grid of CDK templates, another a grid of CDK records from a
 * search, and a third hosts a recovery control created on first visit. The constructor adds both
 * GridEx grids to their containers, then sets up each page's columns, combo boxes and toolbar or
 * popup handlers. Templates and records are both edited through FormAddCdkModel, where IsModel
 * tells the form which kind it gets, and the grid is refreshed after an OK result. Count captions
 * can be set from any thread because the update is marshalled to the UI thread.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraWaitForm;
using DevExpressEx.Grids;
using GMTool.BLL;
using GMTool.BLL.Dnf;
using GMTool.DAL;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.PublicClass;
using GMTool.UI.Dock.AutoDownloadFolder;
using GMTool.UI.Dock.RechargeFolder;
using GMTool.UI.Exui;
using GMTool.UI.Exui.Grids;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;

namespace GMTool.UI.Dock.CdkeyFolder
{
    public partial class DockCdkeyEx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Template grid, created in the field initializer so it already exists when the
        /// constructor adds it to groupControl1 and InitializeComponent_CdkModel adds its columns.
        /// </summary>
        private GridEx<GMTool.Models.DnfSql.GMTool_2021.CdkModel> GridCdkModel { get; set; } = new GridEx<CdkModel>() { Dock = DockStyle.Fill };

        /// <summary>
        /// Grid of CDK records on the search page; its checked rows feed the extract and copy
        /// actions, and its focused row feeds the edit action.
        /// </summary>
        private GridEx<GMTool.Models.DnfSql.GMTool_2021.CdkModel> GridSearchCdkeys { get; set; } = new GridEx<CdkModel>() { Dock = DockStyle.Fill };

        /// <summary>
        /// Stays null until the recovery navigation item is first selected; it is then created
        /// once, kept, and reused on later visits.
        /// </summary>
        private CdkeyFolder.Recovery.CdkeyRecoveryEx CdkeyRecoveryEx { get; set; }

        public DockCdkeyEx()
        {
            // Must run first: every designer field used below, such as NavBarTop, TabIndex and the
            // bar items, is created here.
            InitializeComponent();
            // Headers are hidden so that NavBarTop_SelectedItemChanged is the only way to change
            // pages.
            this.TabIndex.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
          
            // The first item is selected before the handler is attached, so this selection does
            // not run NavBarTop_SelectedItemChanged and the tab control stays on the page the
            // designer chose.
            this.NavBarTop.SelectedItem = NavBarTop.Items[0];
            this.NavBarTop.SelectedItemChanged += this.NavBarTop_SelectedItemChanged;
            // Grids go into their containers before their columns and handlers are set up by the
            // two calls below.
            this.groupControl1.Controls.Add(GridCdkModel);
            this.tabSearchCdkey.Controls.Add(GridSearchCdkeys);
            InitializeComponent_CdkModel();
            InitializeComponent_Cdkeys();
        }

        /// <summary>
        /// Sets up the search page: fills the style and state combo boxes from enums, sets their
        /// starting values, wires the keyword box and search button, defines the record grid's
        /// columns and attaches the popup and toolbar actions.
        /// </summary>
        private void InitializeComponent_Cdkeys()
        {
            // Combo items are the enum member names, so ComSearcyCdkStyle_EditValueChanged can
            // turn the chosen text back into a CdkSearchStyle with Enum.Parse.
            List<EnumberEntity> styles = EnumberHelper.EnumToList<CdkSearchStyle>();
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox styleEdit = (this.ComSearcyCdkStyle.Edit as DevExpress.XtraEditors.Repository.RepositoryItemComboBox);
            foreach (var v in styles)
            {
                styleEdit.Items.Add(v.EnumName);
            }
            // This value is set before EditValueChanged is attached further down, so the keyword
            // box's visibility is not adjusted for this starting value by that handler.
            this.ComSearcyCdkStyle.EditValue = CdkSearchStyle.CDK名称;
            List<EnumberEntity> states = EnumberHelper.EnumToList<CdkStateSearch>();
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox stateEdit = (this.ComCdkStateSearch.Edit as DevExpress.XtraEditors.Repository.RepositoryItemComboBox);
            foreach (var v in states)
            {
                stateEdit.Items.Add(v.EnumName);
            }
            // The state combo starts on 未使用.
            this.ComCdkStateSearch.EditValue = CdkStateSearch.未使用;
            (this.TextSearchCdkKeyWord.Edit as DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).NullValuePrompt = "输入关键字按回车查询";
            (this.TextSearchCdkKeyWord.Edit as DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).ButtonClick += this.TextSearchCdkKeyWord_ButtonClick;
            // The keyword starts as an empty string rather than null.
            this.TextSearchCdkKeyWord.EditValue = string.Empty;
            (this.TextSearchCdkKeyWord.Edit as DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).KeyDown += TextSearchCdkKeyWord_KeyDown;
            this.BtnSearchCdkKey.ItemClick += BtnSearchCdkKey_ItemClick;
            this.ComSearcyCdkStyle.EditValueChanged += this.ComSearcyCdkStyle_EditValueChanged;
            // The narrow Checked column goes straight into the view's column collection, ahead of
            // the columns passed to AddColumns.
            GridSearchCdkeys.View.Columns.Add(new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "Checked",
                AllowEdit = false,
                Width = 15,
                HAlignment = HorzAlignment.Center,
                Visible = true,
                Caption = ".."
            });
            (this.GridSearchCdkeys).AddColumns(new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "CdkName",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "CDK名称",
                Width =200,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "Cdk",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "CDK序列号",
                Width = 300,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "accountname",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "兑换账号",
                Visible = true,
                Width = 100,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "charac_name",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "兑换角色",
                Visible = true,
                Width = 100,
            },new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "OverTimeStr",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "兑换时间",
                Visible = true,
                Width = 200,
            },new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "IP",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "兑换IP",
                Visible = true,
                Width = 100,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "PostalCountStr",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "道具数量",
                Visible = true,
                Width = 100,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "Money",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "金币数量",
                Visible = true,
                Width = 90,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "Cre",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "点券数量",
                Width = 90,
                Visible = true,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "Point",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "代币券数量",
                Width = 90,
                Visible = true,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "AddTimeStr",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "生成时间",
                Width = 150,
                Visible = true,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "OverTime",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "使用时间",
                Width = 150,
                Visible = true,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "IsOver",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "已使用",
                Width = 100,
                Visible = true,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "RecoveryFlag",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "回收",
                Width = 100,
                Visible = true,
            });

            // Wiring for the search page's toolbar and popup items; the grid must already have its
            // columns at this point.
            this.BarClearAllCdkeys.ItemClick += this.BarClearAllCdkeys_ItemClick;
            // Double-clicking a row and the popup's edit item share one handler. It takes
            // EventArgs, so it also fits the ItemClick event, whose ItemClickEventArgs derive from
            // EventArgs.
            this.GridSearchCdkeys.View.DoubleClick += BarEditNowRowCdkey_ItemClick;
            this.BarEditNowRowCdkey.ItemClick += this.BarEditNowRowCdkey_ItemClick;
            this.BarDeleteCheckCdkeys.ItemClick += BarDeleteCheckCdkeys_ItemClick;
            this.GridSearchCdkeys.View.MouseUp += View_MouseUp;
            this.BarSetCdkStateToOk.ItemClick += this.BarSetCdkStateToOk_ItemClick;
            this.BarSetCdkStateToOver.ItemClick += this.BarSetCdkStateToOver_ItemClick;
            this.BarExtractCdkeys.ItemClick += BarExtractCdkeys_ItemClick;
        }

        /// <summary>
        /// Opens the extraction dialog for the checked records. With none checked it shows a
        /// message and returns, so the dialog never gets an empty list.
        /// </summary>
        private void BarExtractCdkeys_ItemClick(object sender, EventArgs e)
        {
            var list=GridSearchCdkeys.GetCheckedDatas();
            if(list.Count==0)
            {
                AppCore.ShowMsg("", true);
                return;
            }
            // The checked list goes to the dialog through Cdks, and the using block disposes the
            // dialog once ShowDialog returns.
            using (FormExtractCdkey formExtractCdkey = new FormExtractCdkey() { StartPosition = FormStartPosition.CenterParent ,Cdks=list})
            {
                formExtractCdkey.ShowDialog();
            }
        }

        /// <summary>
        /// A right-click with no modifier key opens the record popup. Cursor.Position is in screen
        /// coordinates, so the menu appears under the pointer wherever the grid sits.
        /// </summary>
        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && ModifierKeys == Keys.None)
            {
                System.Drawing.Point p = new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                popupMenuCdkeys.ShowPopup(p);
            }
        }

        /// <summary>
        /// Edits the focused record, not the checked ones. With no focused row it shows a message
        /// and stops.
        /// </summary>
        private void BarEditNowRowCdkey_ItemClick(object sender, EventArgs e)
        {
            GMTool.Models.DnfSql.GMTool_2021.CdkModel cdk = GridSearchCdkeys.GetFocusedData;
            if (cdk == null)
            {
                AppCore.ShowMsg("", true);
                return;
            }
            // IsModel = false tells the form it is editing a record, not a template. The focused
            // object is passed as Model, and the grid is only refreshed when the form closes with
            // OK.
            using (FormAddCdkModel formAddCdkModel = new FormAddCdkModel() { StartPosition = FormStartPosition.CenterParent, IsUpdate = true, Model = cdk, IsModel = false, Text = "修改CDK模板" })
            {
                if(formAddCdkModel.ShowDialog()== DialogResult.OK)
                {
                    GridSearchCdkeys.RefDatas();
                }
            }
        }

        /// <summary>
        /// EditValue may be the enum member set in code or the item text picked by the user;
        /// ToString gives the member name in both cases, so Enum.Parse works on either.
        /// </summary>
        private void ComSearcyCdkStyle_EditValueChanged(object sender, EventArgs e)
        {
            var value = (CdkSearchStyle)Enum.Parse(typeof(CdkSearchStyle), this.ComSearcyCdkStyle.EditValue.ToString());
            // The style whose underlying value is zero, default(CdkSearchStyle), hides the keyword
            // box; any other style shows it.
            if (value == default(CdkSearchStyle))
            {
                this.TextSearchCdkKeyWord.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                this.TextSearchCdkKeyWord.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Sets the record-count caption from any thread. Off the UI thread, BeginInvoke queues the
        /// update and returns without waiting for it.
        /// </summary>
        private void UpdateCdkeyCount(uint count)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate {
                    this.BarStateCdkeysCount.Caption = "当前列表CDK数量：" + count;
                }));
            }
            else
            {
                this.BarStateCdkeysCount.Caption = "当前列表CDK数量：" + count;
            }
        }

        /// <summary>
        /// The edit's button clears the keyword back to an empty string.
        /// </summary>
        private void TextSearchCdkKeyWord_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.TextSearchCdkKeyWord.EditValue = string.Empty;
        }

        /// <summary>
        /// Sets up the template page: the name search box, the template grid's columns, and the
        /// add, edit, delete and write actions.
        /// </summary>
        private void InitializeComponent_CdkModel()
        {
            this.BarAddMoedlCheckRows.ItemClick += BarAddMoedlCheckRows_ItemClick;
            (this.BarEditMoedlCheckRows.Edit as DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Combo;
            (this.BarEditMoedlCheckRows.Edit as DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).NullValuePrompt = "输入CDK名称 按回车键查询";
            // Same narrow Checked column as on the search grid, added ahead of the AddColumns
            // list.
            GridCdkModel.View.Columns.Add(new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "Checked",
                AllowEdit = false,
                Width = 15,
                HAlignment = HorzAlignment.Center,
                Visible = true,
                Caption = ".."
            });
            (this.GridCdkModel).AddColumns(new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "CdkName",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "CDK名称",
                Width = 200,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "PostalCountStr",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "道具数量",
                Visible = true,
                Width = 150,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "Money",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "金币数量",
                Visible = true,
                Width = 90,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "Cre",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "点券数量",
                Width = 90,
                Visible = true,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "Point",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "代币券数量",
                Width = 90,
                Visible = true,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "AddTimeStr",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "添加时间",
                Width = 200,
                Visible = true,
            }, new GMTool.UI.Exui.Grids.GridColumnEx
            {
                FieldName = "UpdateTimeStr",
                AllowEdit = false,
                HAlignment = HorzAlignment.Center,
                Caption = "修改时间",
                Width = 200,
                Visible = true,
            });

            // The edit item and a double-click on a template row both go through
            // BarEditModelRow_ItemClick.
            this.BarEditModelRow.ItemClick += this.BarEditModelRow_ItemClick;
            this.BarDeleteMoedlCheckRows.ItemClick += this.BarDeleteMoedlCheckRows_ItemClick;
            this.GridCdkModel.View.DoubleClick += BarEditModelRow_ItemClick;
            this.GridCdkModel.View.MouseUp += View_MouseUp1;

            (this.BarEditMoedlCheckRows.Edit as DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).ButtonClick += BarEditMoedlCheckRows_ButtonClick;
            (this.BarEditMoedlCheckRows.Edit as DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).KeyDown += TextEditCdkKeyWord_KeyDown;
            // Start button for writing CDKs; its handler is attached here with the other
            // template-page actions.
            this.BarWriteCdkStart.ItemClick += BarWriteCdkStart_ItemClick;
        }

        /// <summary>
        /// Same threading pattern as UpdateCdkeyCount, but it sets the template-count caption. For
        /// example, a count of 5 shows 模板数量：5.
        /// </summary>
        private void UpdateRecCdkModelCount(uint count)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate {
                    this.barStaticItem1.Caption = string.Format("模板数量：{0}", count);
                }));
            }
            else
            {
                this.barStaticItem1.Caption = string.Format("模板数量：{0}", count);
            }
        }

        /// <summary>
        /// Mirrors View_MouseUp for the template grid but opens popupMenuCdkModel.
        /// </summary>
        private void View_MouseUp1(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && ModifierKeys == Keys.None)
            {
                System.Drawing.Point p = new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                popupMenuCdkModel.ShowPopup(p);
            }
        }

        /// <summary>
        /// Edits the focused template with IsModel = true and refreshes the template grid only on
        /// OK.
        /// </summary>
        private void BarEditModelRow_ItemClick(object sender, EventArgs e)
        {
            GMTool.Models.DnfSql.GMTool_2021.CdkModel template = GridCdkModel.GetFocusedData;
            if (template == null)
            {
                AppCore.ShowMsg("", true);
                return;
            }
            using (FormAddCdkModel formAddCdkModel = new FormAddCdkModel() { StartPosition = FormStartPosition.CenterParent, IsUpdate = true, Model = template,IsModel=true,Text= "修改CDK模板" })
            {
                if (formAddCdkModel.ShowDialog() == DialogResult.OK)
                {
                    GridCdkModel.RefDatas();
                }
            }
        }

        /// <summary>
        /// Adds a template through the same form, with IsModel = true and no IsUpdate, and puts the
        /// form's Model into the grid when the result is OK.
        /// </summary>
        private void BarAddMoedlCheckRows_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (FormAddCdkModel formAddCdkModel = new FormAddCdkModel() { StartPosition = FormStartPosition.CenterParent,IsModel=true ,Text= "添加CDK模板" })
            {
                if (formAddCdkModel.ShowDialog() == DialogResult.OK)
                {
                    // If the grid has never had data, a new one-item list is bound with SetDatas.
                    if (this.GridCdkModel.Grid.DataSource == null)
                    {
                        this.GridCdkModel.SetDatas(new List<GMTool.Models.DnfSql.GMTool_2021.CdkModel> { formAddCdkModel.Model });
                    }
                    else
                    {
                        // If data is already bound, the new model is added to the list from
                        // GetAllDatas and RefDatas is called, instead of binding a new list.
                        var templates = GridCdkModel.GetAllDatas();
                        templates.Add(formAddCdkModel.Model);
                        GridCdkModel.RefDatas();
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the page by the clicked item's exact Text, so changing a caption in the designer
        /// changes which branch runs. Any text not matched falls through to page index 3.
        /// </summary>
        private void NavBarTop_SelectedItemChanged(object sender, NavigationBarItemEventArgs e)
        {
            if (e.Item.Text == "Cdkey制作")
            {
                this.TabIndex.SelectedTabPageIndex = 0;
            }
            else if (e.Item.Text == "Cdkey查询")
            {
                this.TabIndex.SelectedTabPageIndex = 1;
            }
            else if (e.Item.Text == "Cdkey回收")
            {
                this.TabIndex.SelectedTabPageIndex = 2;
                // Creating the recovery control only on first selection keeps its setup cost off
                // startup. Later visits reuse the same instance inside xtraTabPage3.
                if (this.CdkeyRecoveryEx == null)
                {
                    this.CdkeyRecoveryEx = new CdkeyFolder.Recovery.CdkeyRecoveryEx() { Dock = DockStyle.Fill };
                    this.xtraTabPage3.Controls.Add(this.CdkeyRecoveryEx);
                }

            }
            else
            {
                this.TabIndex.SelectedTabPageIndex = 3;
            }
        }

        /// <summary>
        /// Marks the panel as busy or idle. vis 0 enables the control and hides the progress panel;
        /// any other value disables it and shows the panel. A null msg becomes the default text.
        /// For example, ShowWaitForm(1, "Loading") disables and shows Loading, and ShowWaitForm(0)
        /// re-enables, hides the panel and resets the caption.
        /// </summary>
        private void ShowWaitForm(byte vis, object msg = null)
        {
            this.Enabled = vis == 0;
            msg = msg == null ? "Plese Wait" : msg;
            this.progressPanel1.Visible = vis != 0;
            this.progressPanel1.Caption = msg.ToString();
        }

        /// <summary>
        /// Copies the Cdk value of each checked record to the clipboard, one per line, and brackets
        /// the work with PostalClicked(true) and PostalClicked(false) on CurrentDnfWorldPower when
        /// it is not null.
        /// </summary>
        private void BarCopyCheckedCdkeys_ItemClick(object sender, ItemClickEventArgs e)
        {
            Program.CurrentDnfWorldPower?.PostalClicked(true);
            // This call sits outside the try block, so an exception from it skips the closing
            // PostalClicked(false).
            var list = GridSearchCdkeys.GetCheckedDatas();
            try
            {
                if (list.Count > 0)
                {
                    var cdks = new List<string>(list.Select(it => it.Cdk));
                    // Three checked rows with Cdk values A, B and C become "A\r\nB\r\nC", and the
                    // status shows 复制成功 数量：3.
                    string text = string.Join("\r\n", cdks);
                    StrHelper.CopyToClipboard(text);
                    AppCore.ShowStatus("复制成功 数量：" + list.Count.ToString());
                }
                else
                {
                    AppCore.ShowMsg("", true);
                }
            }catch(Exception ex)
            {
                // Errors from joining or copying are shown as a message, and control still reaches
                // PostalClicked(false) below.
                AppCore.ShowMsg(ex.Message, true);
            }
            Program.CurrentDnfWorldPower?.PostalClicked(false);
        }

        /// <summary>
        /// Disposes the designer's component container. base.Dispose then disposes the child
        /// controls, which include both grids and the recovery control if it was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container the designer code uses for non-visual components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.Navigation.OfficeNavigationBar NavBarTop;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem1;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem2;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem3;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem BarAddMoedlCheckRows;
        private DevExpress.XtraBars.BarEditItem BarEditMoedlCheckRows;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.PanelControl panelCdkeyModels;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        /// <summary>
        /// Within this class, this.TabIndex means this tab control rather than the inherited
        /// Control.TabIndex number; the constructor and navigation handler use it that way.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl TabIndex;
        private DevExpress.XtraTab.XtraTabPage tabCdkModel;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraTab.XtraTabPage tabSearchCdkey;
        /// <summary>
        /// Page at index 2, which receives CdkeyRecoveryEx the first time the recovery item is
        /// selected.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Popup for the template grid, opened by View_MouseUp1.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuCdkModel;
        private DevExpress.XtraBars.BarButtonItem BarEditModelRow;
        private DevExpress.XtraBars.BarButtonItem BarDeleteMoedlCheckRows;
        private DevExpress.XtraBars.BarEditItem textWriteCdkNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem BarWriteCdkStart;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.XtraBars.Bar bar5;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarEditItem ComSearcyCdkStyle;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarEditItem TextSearchCdkKeyWord;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private DevExpress.XtraBars.BarEditItem ComCdkStateSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarButtonItem BtnSearchCdkKey;
        private DevExpress.XtraBars.BarButtonItem BarClearAllCdkeys;
        private DevExpress.XtraBars.BarButtonItem BarExtractCdkeys;
        private DevExpress.XtraBars.BarStaticItem BarStateCdkeysCount;
        private DevExpress.XtraBars.BarButtonItem BarEditNowRowCdkey;
        private DevExpress.XtraBars.BarButtonItem BarDeleteCheckCdkeys;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        /// <summary>
        /// Popup for the record grid, opened by View_MouseUp.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuCdkeys;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem BarSetCdkStateToOver;
        private DevExpress.XtraBars.BarButtonItem BarSetCdkStateToOk;
        /// <summary>
        /// Busy indicator shown and hidden by ShowWaitForm along with the control's enabled state.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraBars.BarButtonItem BarCopyCheckedCdkeys;
        private DevExpress.XtraBars.BarCheckItem CheckedSearchCdkeyIsRecovery;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
    }
}
