/*
 * Provides a panel for sending one set of saved mail items to many game characters at once. The
 * left grid collects target characters, and addedCharacNos tracks their numbers so repeats can be
 * skipped. The right grid holds item rows that ConfCommon loads, inserts, updates and deletes, and
 * each change is followed by a reload or a local row removal so the grid matches what is stored.
 * Sending takes the checked item rows and a character list chosen by the combo box, then hands
 * both to PostalArrHelper. Long operations run through Task.Run while the panel or item group is
 * disabled, and SetCaption marshals progress text back to the UI thread.
 */
using DevExpress.Utils.Extensions;
using DevExpress.Utils.Frames;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpressEx.Grids;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.UI;
using GMTool.PublicClass;
using GMTool.UI.Dock.UserTool.CharacGrids;
using GMTool.UI.Dock.UserTool.Panels.Enums;
using GMTool.UI.Exui;
using GMTool.UI.Exui.Grids;
using GMTool.UI.Exui.SearchItemDataUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.Panels
{
    /// <summary>
    /// A user control with two sides: a character grid with its own toolbar and popup menu, and an
    /// item grid with its own toolbar and popup menu, plus a top strip for picking the send source
    /// and starting the send.
    /// </summary>
    public class PanSendPostalArr : XtraUserControl
    {
        /// <summary>
        /// 已添加角色编号
        /// </summary>
        private HashSet<int> addedCharacNos = new HashSet<int>();

        /// <summary>
        /// 欲发送道具列表
        /// </summary>
        private GridEx<PostalSaveData> gridMain = new GridEx<PostalSaveData>() { Dock = DockStyle.Fill };

        /// <summary>
        /// Designer container that owns the bar managers and popup menus. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PanelControl panelControl1;
        private GroupControl groupControl1;
        private SplitterControl splitterControl1;
        private GroupControl groupControl2;
        private CharacGridEx GridCharac;
        private BarDockControl barDockControlTop;
        private BarManager barManagerCharac;
        private Bar barMainMenuCharac;
        private BarButtonItem BarAddCharacs;
        private BarButtonItem BarAddCharacFromGuild;
        private BarCheckItem CheckForDuplication;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem BarCheckAllCharGrid;
        private BarButtonItem BarRemoveCheckChar;
        private BarButtonItem BarClearChar;
        private BarDockControl barDockControlPostalLeft;
        private BarManager barManagerPostal;
        private Bar barPostal;
        private BarButtonItem BarAddPostalItem;
        private BarDockControl barDockControlPostalTop;
        private BarDockControl barDockControlPostalBottom;
        private BarDockControl barDockControlPostalRight;
        private BarButtonItem BarCheckAllPostalGrid;
        private Bar barMainMenuPostal;
        private PopupMenu popupMenu1;
        private PopupMenu popupMenu2;
        private SimpleButton BtnSendPostal;
        private LabelControl labelControl1;
        private ComboBoxEdit comArrPostalCharStyle;
        private Bar barCharac;
        private BarCheckItem CheckEdit;
        private BarButtonItem BarSavePostalArr;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private BarButtonItem BarDelCheckPostalGrid;
        private BarButtonItem BarRefPostalArrDatas;

        public PanSendPostalArr()
        {
            InitializeComponent();
            //初始化网格控件
            CheckForDuplication.Checked = true;
            groupControl2.Controls.Add(gridMain);
            // In WinForms the front control is docked last, so the Fill grid takes the space left
            // over after the top item bar and the progress panel.
            gridMain.BringToFront();
            gridMain.View.MouseUp += GridMain_MouseUp;
            GridCharac.View.MouseUp += GridCharac_MouseUp;
            // The combo items are added in the order EnumToList returns them. SendPostalArr later
            // casts SelectedIndex straight back to ArrPostalCharStyle, so this order must match
            // the enum's numeric values.
            var list = EnumberHelper.EnumToList<ArrPostalCharStyle>();
            foreach (var std in list)
            {
                comArrPostalCharStyle.Properties.Items.Add(std.EnumName);
            }
            // Index 0 selects the first source entry, which SendPostalArr reads as enum value 0.
            comArrPostalCharStyle.SelectedIndex = 0;
        }

        /// <summary>
        /// 主栏右击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridCharac_MouseUp(object sender, MouseEventArgs e)
        {
            // Shows the character-grid menu (check all, remove checked, clear) only for a plain
            // right-click. A right-click with Ctrl, Shift or Alt held does nothing here.
            if (e.Button == MouseButtons.Right && ModifierKeys == Keys.None)
            {
                // Cursor.Position is already in screen coordinates, which is what ShowPopup
                // expects. That is why the mouse event's own position, relative to the grid, is
                // not used.
                System.Drawing.Point pt = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
                popupMenu2.ShowPopup(pt);
            }
        }

        /// <summary>
        /// 主栏右击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridMain_MouseUp(object sender, MouseEventArgs e)
        {
            // Shows the item-grid menu (check all, refresh, delete checked) only for a right-click
            // with no modifier keys held.
            if (e.Button == MouseButtons.Right && ModifierKeys == Keys.None)
            {
                System.Drawing.Point pt = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
                popupMenu1.ShowPopup(pt);
            }
        }

        /// <summary>
        /// 最后增加的角色
        /// </summary>
        /// <param name="addDatas"></param>
        /// <returns></returns>
        internal Task SetCharacs(List<CharacAllData> addDatas)
        {
            // The code adds rows to this list and then calls RefreshGrid, so it treats AllDatas as
            // the grid's live data source.
            var temp = GridCharac.AllDatas;
            var lastCountInt = 0;
            var repeatInt = 0;
            var allCountInt = 0;
            //如果没有角色
            if (temp.Count == 0)
            {
                //直接添加
                this.GridCharac.SetData(addDatas);
                lastCountInt = addDatas.Count;
                allCountInt = addDatas.Count;
                //增加记录数量
                if (CheckForDuplication.Checked)
                {
                    foreach (var item in addDatas)
                    {
                        if (!addedCharacNos.Contains(item.charac_no))
                        {
                            addedCharacNos.Add(item.charac_no);
                        }
                    }
                }

            }
            //判断应该增加还是重新添加
            else
            {
                Console.WriteLine(CheckForDuplication.Checked);
                if (CheckForDuplication.Checked)
                {
                    foreach (var item in addDatas)
                    {
                        // The set lookup decides whether a row is new, and a number is recorded as
                        // soon as its first row is accepted.
                        if (!addedCharacNos.Contains(item.charac_no))
                        {
                            addedCharacNos.Add(item.charac_no);
                            temp.Add(item);
                            lastCountInt++;
                        }
                        else
                        {
                            repeatInt++;
                        }
                    }
                    allCountInt = temp.Count;
                }
                else
                {
                    //增加数据源
                    temp.AddRange(addDatas);
                    lastCountInt = addDatas.Count;
                    allCountInt = temp.Count;
                    //增加记录数量
                    foreach (var item in addDatas)
                    {
                        if (!addedCharacNos.Contains(item.charac_no))
                        {
                            addedCharacNos.Add(item.charac_no);
                        }
                    }
                }
                // Needed only on this path, because rows were added to the existing list in place
                // rather than through SetData.
                GridCharac.RefreshGrid();
            }
            //输出信息
            var msg = string.Format("批量邮件 本次共添加角色：{0}人", lastCountInt);
            // The repeat count is shown only when duplicate checking is on. In the other mode it
            // is always 0.
            if (CheckForDuplication.Checked)
            {
                msg += string.Format(" 重复未添加：{0}人", repeatInt);
            }
            msg += string.Format(" 总计：{0}人", allCountInt);
            AppCore.ShowStatus(msg, false, null);
            return Task.FromResult(true);
        }


        /// <summary>
        /// 加载道具列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void PanSendPostalArr_Load(object sender, EventArgs e)
        {
            // Columns must exist before RefPostalDatas binds the data. Busy mode covers the first
            // load.
            AddPostalColumns(gridMain);
            AppCore.SetBusy(true);
            await Task.Run(() => RefPostalDatas());
            AppCore.SetBusy(false);
        }

        /// <summary>
        /// 欲发送道具列（发送邮件 共用）
        /// </summary>
        /// <param name="grid"></param>
        internal static void AddPostalColumns(GridEx<PostalSaveData> grid)
        {
            //增加列
            grid.View.Columns.Add(new GridColumnEx() { FieldName = "Checked", AllowEdit = false, Width = 15, HAlignment = DevExpress.Utils.HorzAlignment.Default, Visible = true });
            grid.AddColumns(
                new GridColumnEx() { FieldName = "PostalType", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "邮件类型", Width = 100 },
                new GridColumnEx() { FieldName = "ItemName", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "道具名称", Visible = true, Width = 200 },
                new GridColumnEx() { FieldName = "item_id", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "道具代码", Visible = true, Width = 100 },
                new GridColumnEx() { FieldName = "add_info", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "数量", Visible = true },
                new GridColumnEx() { FieldName = "gold", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "金币", Visible = true },
                new GridColumnEx() { FieldName = "endurance", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "耐久", Visible = true },
                new GridColumnEx() { FieldName = "upgrade", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "强化", Visible = true },
                new GridColumnEx() { FieldName = "amplify_option", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "红字类型", Width = 100, Visible = true },
                new GridColumnEx() { FieldName = "amplify_value", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "数值", Visible = true },
                new GridColumnEx() { FieldName = "seal_flag", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "封装", Visible = true },
                new GridColumnEx() { FieldName = "seperate_upgrade", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "锻造", Visible = true },
                new GridColumnEx() { FieldName = "Best", AllowEdit = false, HAlignment = DevExpress.Utils.HorzAlignment.Center, Caption = "最上级", Width = 90, Visible = true }
                );
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        /// <returns></returns>
        private async Task RefPostalDatas()
        {
            // Replaces the item grid contents with the saved rows returned by ConfCommon.
            var list = await ConfCommon.GetPostalSaveDatasAsync();
            gridMain.SetDatas(list);
        }

        /// <summary>
        /// 从角色列表添加角色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BarAddCharacs_ItemClick(object sender, ItemClickEventArgs e)
        {
            //获取角色列表
            var datas = AppCore.MainForm.DockUser.characGridEx1.GetCheckedCharacs(false);
            // With no checked characters in the main character list, a message is shown and
            // nothing is added.
            if (datas.Count == 0)
            {
                AppCore.ShowMsg("", true, null);
                return;
            }
            AppCore.SetBusy(true);
            // Awaiting the Task.Run wrapper also awaits the task SetCharacs returns, so busy mode
            // ends only after the merge finishes.
            await Task.Run(() => SetCharacs(datas));
            AppCore.SetBusy(false);
        }

        /// <summary>
        /// 进度条提示信息
        /// </summary>
        private void SetCaption(string caption)
        {
            // Callers run on thread-pool threads, so the caption is posted to the UI thread with
            // BeginInvoke. BeginInvoke does not wait for the update.
            this.BeginInvoke(new MethodInvoker(delegate ()
            {
                progressPanel1.Caption = caption;
            }));
        }

        /// <summary>
        /// 编辑模式切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckEdit_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The same flag drives every column, including Checked, so in edit mode all cells take
            // focus and edits.
            foreach (GridColumn item in gridMain.View.Columns)
            {
                item.OptionsColumn.AllowEdit = CheckEdit.Checked;
                item.OptionsColumn.AllowFocus = CheckEdit.Checked;
            }
            if (CheckEdit.Checked)
            {
                AppCore.ShowStatus("", false, null);
            }
        }

        /// <summary>
        /// 显示隐藏遮罩
        /// </summary>
        /// <param name="vis"></param>
        private void ShowProgress(byte vis)
        {
            // Any nonzero value shows the progress panel and 0 hides it.
            progressPanel1.Visible = vis != 0;
        }

        /// <summary>
        /// 添加道具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BarAddPostalItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormSelectPostalItem form = new FormSelectPostalItem()
            {
                StartPosition = FormStartPosition.CenterParent
            };
            // Items are inserted only when the dialog closes with OK. Cancelling changes nothing.
            if (form.ShowDialog() == DialogResult.OK)
            {
                ShowProgress(1);
                // The item group stays disabled until the insert and reload finish, which blocks
                // other grid actions from overlapping.
                groupControl2.Enabled = false;
                await Task.Run(() => AddPostalItems(form.PostalItems));
                groupControl2.Enabled = true;
                ShowProgress(0);
            }
        }

        /// <summary>
        /// 添加道具到数据源
        /// </summary>
        /// <returns></returns>
        private async Task AddPostalItems(List<PostalSaveData> postals)
        {
            // The grid is reloaded only after a successful insert, so it always shows stored rows
            // rather than the dialog's list. On failure the grid is left as it was.
            var boolResult = await ConfCommon.InsertAsync(postals);
            if (boolResult)
            {
                await RefPostalDatas();
            }
            else
            {
                AppCore.ShowMsg("", true, null);
            }
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnSendPostal_Click(object sender, EventArgs e)
        {
            // The send goes ahead only when the confirmation returns Yes.
            if (AppCore.ShowInfo("", null) == DialogResult.Yes)
            {
                progressPanel1.Caption = "";
                ShowProgress(1);
                // The whole panel, not only the item group, is disabled while sending, because the
                // send reads both grids and the combo box.
                this.Enabled = false;
                await Task.Run(() => SendPostalArr());
                ShowProgress(0);
                this.Enabled = true;
                // Restores the panel's default caption after the send clears it and SetCaption
                // changes it.
                progressPanel1.Caption = "Please Wait";
            }
        }

        /// <summary>
        /// 发送批量邮件
        /// </summary>
        private async Task SendPostalArr()
        {
            try
            {
                SetCaption("正在整理欲发送道具.....");
                //获取列表类容
                var checkedPostals = gridMain.GetCheckedDatas();
                // With no checked item rows, the send stops after a message and no characters are
                // fetched.
                if (checkedPostals.Count == 0)
                {
                    AppCore.ShowMsg("", true, null);
                    return;
                }
                //获取列表并且转换
                var postals = AppCore.JsonToClass<List<PostalSend>>(checkedPostals);
                //获取发送对象类型
                var CharStyle = (ArrPostalCharStyle)comArrPostalCharStyle.SelectedIndex;
                //获取角色列表
                var characs = new List<CharacAllData>();

                //获取邮包对象
                var dnfCommon = new DnfCommon(null);
                //创建邮件对象
                switch (CharStyle)
                {
                    case ArrPostalCharStyle.欲发送角色:
                        // Uses the checked rows of this panel's own character grid, not every row
                        // in it.
                        characs = GridCharac.GetCheckedCharacs(false);
                        break;
                    case ArrPostalCharStyle.角色列表选中角色:
                        characs = AppCore.MainForm.DockUser.characGridEx1.GetCheckedCharacs(false);
                        break;
                    case ArrPostalCharStyle.在线角色:
                        SetCaption("正在获取在线角色.....");
                        // Online and server-wide sources query DnfCommon with an empty search
                        // text. The caption is updated first because these queries may take time.
                        characs = await dnfCommon.SearchCharacsAsync(SearchUserType.在线角色, "", false);
                        break;
                    case ArrPostalCharStyle.全服角色:
                        SetCaption("正在获取全服角色.....");
                        characs = await dnfCommon.SearchCharacsAsync(SearchUserType.角色, "", false);
                        break;
                }
                SetCaption("发送中 请稍后 很快就好...");
                // The sender name and text come from the current game settings, so they are the
                // same for every mail in this batch.
                var postalArrHelper = new PostalArrHelper()
                {
                    SendName = AppCore.CurrentGameData.GmtoolSet.PostalSendName,
                    SendText = AppCore.CurrentGameData.GmtoolSet.PostalSendText,
                    Characters = characs,
                    PostalDatas = postals,
                };
                // Send returns the number of mails sent. The status line shows it next to the
                // count of target characters.
                var value = await postalArrHelper.Send();
                AppCore.ShowStatus(string.Format("批量邮件发送完毕 本次共发送：{0}人  {1}封邮件", characs.Count, value), false, null);
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus(ex.Message, false, null);
                AppCore.ShowMsg(ex.Message, true, null);
            }
        }

        private void PanSendPostalArr_LocationChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 保存列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BarSavePostalArr_ItemClick(object sender, ItemClickEventArgs e)
        {
            groupControl2.Enabled = false;
            ShowProgress(1);
            // Leaves edit mode before saving, so the rows read for saving are no longer open to
            // cell edits.
            CheckEdit.Checked = false;
            await Task.Run(() => SavePostalDatas());
            ShowProgress(0);
            groupControl2.Enabled = true;
        }

        /// <summary>
        /// 保存远程数据源
        /// </summary>
        /// <returns></returns>
        private async Task SavePostalDatas()
        {
            try
            {
                // Every row in the grid is saved, not only the checked ones.
                var list = gridMain.GetAllDatas();
                if (list == null || list.Count == 0)
                {
                    AppCore.ShowMsg("", false, null);
                    return;
                }
                // One UpdateAsync call sends the whole list. A false result shows an error
                // message, and the grid is not reloaded either way.
                var result = await ConfCommon.UpdateAsync(list);
                if (!result)
                {
                    AppCore.ShowMsg("", true, null);
                }
            }
            catch (Exception ex)
            {

                AppCore.ShowMsg(ex.Message, true, null);
            }
        }

        private void BarCheckAllCharGrid_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridCharac.CheckAlLGrid();
        }

        private void BarCheckAllPostalGrid_ItemClick(object sender, ItemClickEventArgs e)
        {
            gridMain.CheckAllDatas();
        }

        private async void BarDelCheckPostalGrid_ItemClick(object sender, ItemClickEventArgs e)
        {
            AppCore.SetBusy(true);
            try
            {
                //获取列表内容
                var list = gridMain.GetCheckedDatas();
                // Busy mode is turned off here before returning, because the early return skips
                // the SetBusy(false) at the end.
                if (list.Count == 0)
                {
                    AppCore.ShowMsg("", true, null);
                    AppCore.SetBusy(false);
                    return;
                }
                if (list != null)
                {
                    var result = await ConfCommon.DeleteAsync(list);
                    if (result)
                    {
                        // Rows are removed from the grid only after the stored delete succeeds,
                        // keeping the grid and the store in step.
                        this.gridMain.DeleteCheckRow();
                    }
                    else
                    {
                        AppCore.ShowMsg("", true, null);
                    }
                }
                list = null;
            }
            catch (Exception ex)
            {

                AppCore.ShowMsg(ex.Message, true, null);
            }
            // Also reached after the catch block, so busy mode ends even when the delete throws.
            AppCore.SetBusy(false);
        }

        private void BarRemoveCheckChar_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridCharac.DelCheckGrid();
            // Keeps only the numbers still present in the grid. For example, the set {1,2,3}
            // becomes {1,3} after removing character 2. When copies were allowed and one copy of a
            // number stays, that number stays in the set.
            addedCharacNos.IntersectWith(GridCharac.AllDatas.Select(a => a.charac_no));
        }

        /// <summary>
        /// 清空角色栏数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BarClearChar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clearing the grid and the set together lets any character be added again without
            // being treated as a repeat.
            GridCharac.SetData(null);
            addedCharacNos.Clear();
        }

        /// <summary>
        /// 刷新GRID数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BarRefPostalArrDatas_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The grid is emptied first, so old rows do not stay visible while the reload runs.
            gridMain.SetDatas(null);
            groupControl2.Enabled = false;
            ShowProgress(1);
            await Task.Run(() => RefPostalDatas());
            ShowProgress(0);
            groupControl2.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Base disposal then handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from top to bottom: a strip with the source combo and send button,
        /// then the character group docked left, a splitter, and the item group filling the rest.
        /// Each group has its own BarManager bound to it. popupMenu1 belongs to the item manager
        /// and popupMenu2 to the character manager, matching the two right-click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanSendPostalArr));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BtnSendPostal = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comArrPostalCharStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.GridCharac = new GMTool.UI.Dock.UserTool.CharacGrids.CharacGridEx();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barManagerCharac = new DevExpress.XtraBars.BarManager(this.components);
            this.barCharac = new DevExpress.XtraBars.Bar();
            this.BarAddCharacs = new DevExpress.XtraBars.BarButtonItem();
            this.BarAddCharacFromGuild = new DevExpress.XtraBars.BarButtonItem();
            this.CheckForDuplication = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.BarCheckAllCharGrid = new DevExpress.XtraBars.BarButtonItem();
            this.BarRemoveCheckChar = new DevExpress.XtraBars.BarButtonItem();
            this.BarClearChar = new DevExpress.XtraBars.BarButtonItem();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.barDockControlPostalLeft = new DevExpress.XtraBars.BarDockControl();
            this.barManagerPostal = new DevExpress.XtraBars.BarManager(this.components);
            this.barPostal = new DevExpress.XtraBars.Bar();
            this.BarAddPostalItem = new DevExpress.XtraBars.BarButtonItem();
            this.CheckEdit = new DevExpress.XtraBars.BarCheckItem();
            this.BarSavePostalArr = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlPostalTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlPostalBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlPostalRight = new DevExpress.XtraBars.BarDockControl();
            this.BarCheckAllPostalGrid = new DevExpress.XtraBars.BarButtonItem();
            this.BarDelCheckPostalGrid = new DevExpress.XtraBars.BarButtonItem();
            this.BarRefPostalArrDatas = new DevExpress.XtraBars.BarButtonItem();
            this.barMainMenuPostal = new DevExpress.XtraBars.Bar();
            this.barMainMenuCharac = new DevExpress.XtraBars.Bar();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comArrPostalCharStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerCharac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.BtnSendPostal);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.comArrPostalCharStyle);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(914, 53);
            this.panelControl1.TabIndex = 0;
            // 
            // BtnSendPostal
            // 
            this.BtnSendPostal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSendPostal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BtnSendPostal.ImageOptions.SvgImage")));
            this.BtnSendPostal.Location = new System.Drawing.Point(226, 10);
            this.BtnSendPostal.Name = "BtnSendPostal";
            this.BtnSendPostal.Size = new System.Drawing.Size(188, 30);
            this.BtnSendPostal.TabIndex = 23;
            this.BtnSendPostal.Text = "发送批量邮件";
            this.BtnSendPostal.Click += new System.EventHandler(this.BtnSendPostal_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 18);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "发送源：";
            // 
            // comArrPostalCharStyle
            // 
            this.comArrPostalCharStyle.EditValue = "欲发送角色";
            this.comArrPostalCharStyle.Location = new System.Drawing.Point(63, 15);
            this.comArrPostalCharStyle.Name = "comArrPostalCharStyle";
            this.comArrPostalCharStyle.Properties.AllowFocused = false;
            this.comArrPostalCharStyle.Properties.Appearance.Options.UseTextOptions = true;
            this.comArrPostalCharStyle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comArrPostalCharStyle.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.comArrPostalCharStyle.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comArrPostalCharStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comArrPostalCharStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comArrPostalCharStyle.Size = new System.Drawing.Size(148, 20);
            this.comArrPostalCharStyle.TabIndex = 21;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.GridCharac);
            this.groupControl1.Controls.Add(this.barDockControlLeft);
            this.groupControl1.Controls.Add(this.barDockControlRight);
            this.groupControl1.Controls.Add(this.barDockControlBottom);
            this.groupControl1.Controls.Add(this.barDockControlTop);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl1.Location = new System.Drawing.Point(0, 53);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(327, 274);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "欲发送角色";
            // 
            // GridCharac
            // 
            this.GridCharac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCharac.ExStyle = GMTool.UI.Dock.UserTool.CharacGrids.GridCharacStyle.角色列表;
            this.GridCharac.IsCharacBackups = false;
            this.GridCharac.Location = new System.Drawing.Point(2, 55);
            this.GridCharac.Name = "GridCharac";
            this.GridCharac.Size = new System.Drawing.Size(323, 217);
            this.GridCharac.TabIndex = 0;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(2, 55);
            this.barDockControlLeft.Manager = this.barManagerCharac;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 217);
            // 
            // barManagerCharac
            // 
            this.barManagerCharac.AllowQuickCustomization = false;
            this.barManagerCharac.AllowShowToolbarsPopup = false;
            this.barManagerCharac.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barCharac});
            this.barManagerCharac.DockControls.Add(this.barDockControlTop);
            this.barManagerCharac.DockControls.Add(this.barDockControlBottom);
            this.barManagerCharac.DockControls.Add(this.barDockControlLeft);
            this.barManagerCharac.DockControls.Add(this.barDockControlRight);
            this.barManagerCharac.Form = this.groupControl1;
            this.barManagerCharac.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BarAddCharacs,
            this.CheckForDuplication,
            this.BarCheckAllCharGrid,
            this.BarRemoveCheckChar,
            this.BarClearChar,
            this.BarAddCharacFromGuild});
            this.barManagerCharac.MaxItemId = 8;
            // 
            // barCharac
            // 
            this.barCharac.BarName = "Custom 3";
            this.barCharac.DockCol = 0;
            this.barCharac.DockRow = 0;
            this.barCharac.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barCharac.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarAddCharacs),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarAddCharacFromGuild),
            new DevExpress.XtraBars.LinkPersistInfo(this.CheckForDuplication)});
            this.barCharac.OptionsBar.AllowQuickCustomization = false;
            this.barCharac.OptionsBar.DrawDragBorder = false;
            this.barCharac.OptionsBar.RotateWhenVertical = false;
            this.barCharac.OptionsBar.UseWholeRow = true;
            this.barCharac.Text = "Custom 3";
            // 
            // BarAddCharacs
            // 
            this.BarAddCharacs.Caption = "从角色列表添加选中角色";
            this.BarAddCharacs.Id = 0;
            this.BarAddCharacs.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarAddCharacs.ImageOptions.SvgImage")));
            this.BarAddCharacs.Name = "BarAddCharacs";
            toolTipItem1.Text = "添加欲发放角色";
            superToolTip1.Items.Add(toolTipItem1);
            this.BarAddCharacs.SuperTip = superToolTip1;
            this.BarAddCharacs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarAddCharacs_ItemClick);
            // 
            // BarAddCharacFromGuild
            // 
            this.BarAddCharacFromGuild.Caption = "barButtonItem1";
            this.BarAddCharacFromGuild.Id = 7;
            this.BarAddCharacFromGuild.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BarAddCharacFromGuild.ImageOptions.Image")));
            this.BarAddCharacFromGuild.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BarAddCharacFromGuild.ImageOptions.LargeImage")));
            this.BarAddCharacFromGuild.Name = "BarAddCharacFromGuild";
            toolTipItem2.Text = "从公会添加角色";
            superToolTip2.Items.Add(toolTipItem2);
            this.BarAddCharacFromGuild.SuperTip = superToolTip2;
            // 
            // CheckForDuplication
            // 
            this.CheckForDuplication.BindableChecked = true;
            this.CheckForDuplication.Caption = "重复角色不添加";
            this.CheckForDuplication.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.CheckForDuplication.Checked = true;
            this.CheckForDuplication.Id = 3;
            this.CheckForDuplication.Name = "CheckForDuplication";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(2, 27);
            this.barDockControlTop.Manager = this.barManagerCharac;
            this.barDockControlTop.Size = new System.Drawing.Size(323, 28);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(2, 272);
            this.barDockControlBottom.Manager = this.barManagerCharac;
            this.barDockControlBottom.Size = new System.Drawing.Size(323, 0);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(325, 55);
            this.barDockControlRight.Manager = this.barManagerCharac;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 217);
            // 
            // BarCheckAllCharGrid
            // 
            this.BarCheckAllCharGrid.Caption = "全选";
            this.BarCheckAllCharGrid.Id = 4;
            this.BarCheckAllCharGrid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarCheckAllCharGrid.ImageOptions.SvgImage")));
            this.BarCheckAllCharGrid.Name = "BarCheckAllCharGrid";
            this.BarCheckAllCharGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckAllCharGrid_ItemClick);
            // 
            // BarRemoveCheckChar
            // 
            this.BarRemoveCheckChar.Caption = "移除选中角色";
            this.BarRemoveCheckChar.Id = 5;
            this.BarRemoveCheckChar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarRemoveCheckChar.ImageOptions.SvgImage")));
            this.BarRemoveCheckChar.Name = "BarRemoveCheckChar";
            this.BarRemoveCheckChar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarRemoveCheckChar_ItemClick);
            // 
            // BarClearChar
            // 
            this.BarClearChar.Caption = "全部清空";
            this.BarClearChar.Id = 6;
            this.BarClearChar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarClearChar.ImageOptions.SvgImage")));
            this.BarClearChar.Name = "BarClearChar";
            this.BarClearChar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarClearChar_ItemClick);
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(327, 53);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(10, 274);
            this.splitterControl1.TabIndex = 2;
            this.splitterControl1.TabStop = false;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.progressPanel1);
            this.groupControl2.Controls.Add(this.barDockControlPostalLeft);
            this.groupControl2.Controls.Add(this.barDockControlPostalRight);
            this.groupControl2.Controls.Add(this.barDockControlPostalBottom);
            this.groupControl2.Controls.Add(this.barDockControlPostalTop);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(337, 53);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(577, 274);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "欲发送道具";
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressPanel1.Location = new System.Drawing.Point(2, 55);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(573, 59);
            this.progressPanel1.TabIndex = 9;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // barDockControlPostalLeft
            // 
            this.barDockControlPostalLeft.CausesValidation = false;
            this.barDockControlPostalLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlPostalLeft.Location = new System.Drawing.Point(2, 55);
            this.barDockControlPostalLeft.Manager = this.barManagerPostal;
            this.barDockControlPostalLeft.Size = new System.Drawing.Size(0, 217);
            // 
            // barManagerPostal
            // 
            this.barManagerPostal.AllowQuickCustomization = false;
            this.barManagerPostal.AllowShowToolbarsPopup = false;
            this.barManagerPostal.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barPostal});
            this.barManagerPostal.DockControls.Add(this.barDockControlPostalTop);
            this.barManagerPostal.DockControls.Add(this.barDockControlPostalBottom);
            this.barManagerPostal.DockControls.Add(this.barDockControlPostalLeft);
            this.barManagerPostal.DockControls.Add(this.barDockControlPostalRight);
            this.barManagerPostal.Form = this.groupControl2;
            this.barManagerPostal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BarAddPostalItem,
            this.BarCheckAllPostalGrid,
            this.BarDelCheckPostalGrid,
            this.CheckEdit,
            this.BarSavePostalArr,
            this.BarRefPostalArrDatas});
            this.barManagerPostal.MaxItemId = 6;
            // 
            // barPostal
            // 
            this.barPostal.BarName = "Custom 3";
            this.barPostal.DockCol = 0;
            this.barPostal.DockRow = 0;
            this.barPostal.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barPostal.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BarAddPostalItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.CheckEdit, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BarSavePostalArr, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barPostal.OptionsBar.AllowQuickCustomization = false;
            this.barPostal.OptionsBar.DrawDragBorder = false;
            this.barPostal.OptionsBar.RotateWhenVertical = false;
            this.barPostal.OptionsBar.UseWholeRow = true;
            this.barPostal.Text = "Custom 3";
            // 
            // BarAddPostalItem
            // 
            this.BarAddPostalItem.Caption = "添加道具";
            this.BarAddPostalItem.Id = 0;
            this.BarAddPostalItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarAddPostalItem.ImageOptions.SvgImage")));
            this.BarAddPostalItem.Name = "BarAddPostalItem";
            toolTipItem3.Text = "添加道具";
            superToolTip3.Items.Add(toolTipItem3);
            this.BarAddPostalItem.SuperTip = superToolTip3;
            this.BarAddPostalItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarAddPostalItem_ItemClick);
            // 
            // CheckEdit
            // 
            this.CheckEdit.Caption = "进入编辑模式";
            this.CheckEdit.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.CheckEdit.Id = 3;
            this.CheckEdit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("CheckEdit.ImageOptions.SvgImage")));
            this.CheckEdit.Name = "CheckEdit";
            this.CheckEdit.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.CheckEdit_CheckedChanged);
            // 
            // BarSavePostalArr
            // 
            this.BarSavePostalArr.Caption = "保存";
            this.BarSavePostalArr.Id = 4;
            this.BarSavePostalArr.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BarSavePostalArr.ImageOptions.Image")));
            this.BarSavePostalArr.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BarSavePostalArr.ImageOptions.LargeImage")));
            this.BarSavePostalArr.Name = "BarSavePostalArr";
            this.BarSavePostalArr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSavePostalArr_ItemClick);
            // 
            // barDockControlPostalTop
            // 
            this.barDockControlPostalTop.CausesValidation = false;
            this.barDockControlPostalTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlPostalTop.Location = new System.Drawing.Point(2, 27);
            this.barDockControlPostalTop.Manager = this.barManagerPostal;
            this.barDockControlPostalTop.Size = new System.Drawing.Size(573, 28);
            // 
            // barDockControlPostalBottom
            // 
            this.barDockControlPostalBottom.CausesValidation = false;
            this.barDockControlPostalBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlPostalBottom.Location = new System.Drawing.Point(2, 272);
            this.barDockControlPostalBottom.Manager = this.barManagerPostal;
            this.barDockControlPostalBottom.Size = new System.Drawing.Size(573, 0);
            // 
            // barDockControlPostalRight
            // 
            this.barDockControlPostalRight.CausesValidation = false;
            this.barDockControlPostalRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlPostalRight.Location = new System.Drawing.Point(575, 55);
            this.barDockControlPostalRight.Manager = this.barManagerPostal;
            this.barDockControlPostalRight.Size = new System.Drawing.Size(0, 217);
            // 
            // BarCheckAllPostalGrid
            // 
            this.BarCheckAllPostalGrid.Caption = "全选";
            this.BarCheckAllPostalGrid.Id = 1;
            this.BarCheckAllPostalGrid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarCheckAllPostalGrid.ImageOptions.SvgImage")));
            this.BarCheckAllPostalGrid.Name = "BarCheckAllPostalGrid";
            this.BarCheckAllPostalGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckAllPostalGrid_ItemClick);
            // 
            // BarDelCheckPostalGrid
            // 
            this.BarDelCheckPostalGrid.Caption = "删除选中";
            this.BarDelCheckPostalGrid.Id = 2;
            this.BarDelCheckPostalGrid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarDelCheckPostalGrid.ImageOptions.SvgImage")));
            this.BarDelCheckPostalGrid.Name = "BarDelCheckPostalGrid";
            this.BarDelCheckPostalGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarDelCheckPostalGrid_ItemClick);
            // 
            // BarRefPostalArrDatas
            // 
            this.BarRefPostalArrDatas.Caption = "刷新";
            this.BarRefPostalArrDatas.Id = 5;
            this.BarRefPostalArrDatas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarRefPostalArrDatas.ImageOptions.SvgImage")));
            this.BarRefPostalArrDatas.Name = "BarRefPostalArrDatas";
            this.BarRefPostalArrDatas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarRefPostalArrDatas_ItemClick);
            // 
            // barMainMenuPostal
            // 
            this.barMainMenuPostal.BarName = "Main menu";
            this.barMainMenuPostal.DockCol = 0;
            this.barMainMenuPostal.DockRow = 0;
            this.barMainMenuPostal.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenuPostal.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarAddPostalItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BarAddPostalItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barMainMenuPostal.OptionsBar.MultiLine = true;
            this.barMainMenuPostal.OptionsBar.UseWholeRow = true;
            this.barMainMenuPostal.Text = "Main menu";
            // 
            // barMainMenuCharac
            // 
            this.barMainMenuCharac.BarName = "Main menu";
            this.barMainMenuCharac.DockCol = 0;
            this.barMainMenuCharac.DockRow = 0;
            this.barMainMenuCharac.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenuCharac.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarAddCharacs),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarAddCharacFromGuild),
            new DevExpress.XtraBars.LinkPersistInfo(this.CheckForDuplication),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BarAddCharacs, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarAddCharacFromGuild),
            new DevExpress.XtraBars.LinkPersistInfo(this.CheckForDuplication)});
            this.barMainMenuCharac.OptionsBar.MultiLine = true;
            this.barMainMenuCharac.OptionsBar.UseWholeRow = true;
            this.barMainMenuCharac.Text = "Main menu";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCheckAllPostalGrid),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarRefPostalArrDatas, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarDelCheckPostalGrid, true)});
            this.popupMenu1.Manager = this.barManagerPostal;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // popupMenu2
            // 
            this.popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCheckAllCharGrid),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarRemoveCheckChar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarClearChar, true)});
            this.popupMenu2.Manager = this.barManagerCharac;
            this.popupMenu2.Name = "popupMenu2";
            // 
            // PanSendPostalArr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "PanSendPostalArr";
            this.Size = new System.Drawing.Size(914, 327);
            this.Load += new System.EventHandler(this.PanSendPostalArr_Load);
            this.LocationChanged += new System.EventHandler(this.PanSendPostalArr_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comArrPostalCharStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerCharac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
