/*
 * A docked control that lists dnf_event_log rows from the d_taiwan database in a checkable grid. A
 * toolbar button opens FormAddParty, and a popup menu item deletes the checked rows. On Load the
 * control disables itself, fetches rows on a worker thread through GetData, then narrows the
 * visible grid columns and re-enables. An add dialog closed with OK reloads through the same
 * GetData path. Deletion removes the rows from the database by log_id, then drops the checked rows
 * from the grid.
 */
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpressEx.Grids;
using GMTool.Models;
using GMTool.Models.DnfSql.d_taiwan;
using GMTool.Models.DnfSql.Enums;
using GMTool.UI;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.Party
{
    public class PartyDock : XtraUserControl
    {
        private GridEx<dnf_event_log> gridEvents = new GridEx<dnf_event_log>
        {
            Dock = DockStyle.Fill
        };

        private IContainer components = null;

        private BarManager barManager;

        private Bar barTools;

        private BarDockControl barDockControlTop;

        private BarDockControl barDockControlBottom;

        private BarDockControl barDockControlLeft;

        private BarDockControl barDockControlRight;

        private BarButtonItem ButtonAddParty;

        private BarButtonItem ButtonAddPartySdk;

        private BarButtonItem BarDeleteCheckedParty;

        private PopupMenu popupMenu1;

        public PartyDock()
        {
            InitializeComponent();
            base.Controls.Add(gridEvents);
            base.Load += PartyDock_Load;
            // popupMenu1 is created inside InitializeComponent, so this assignment must come after
            // that call; the menu carries the delete item.
            gridEvents.PoupMenuEx = popupMenu1;
        }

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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PartyDock));
            barManager = new BarManager(components);
            barTools = new Bar();
            ButtonAddParty = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ButtonAddPartySdk = new BarButtonItem();
            BarDeleteCheckedParty = new BarButtonItem();
            popupMenu1 = new PopupMenu(components);
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)popupMenu1).BeginInit();
            SuspendLayout();
            barManager.Bars.AddRange(new Bar[] { barTools });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { ButtonAddParty, ButtonAddPartySdk, BarDeleteCheckedParty });
            barManager.MaxItemId = 3;
            barTools.BarName = "Tools";
            barTools.DockCol = 0;
            barTools.DockRow = 0;
            barTools.DockStyle = BarDockStyle.Top;
            barTools.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, ButtonAddParty, BarItemPaintStyle.CaptionGlyph)
            });
            barTools.OptionsBar.AllowQuickCustomization = false;
            barTools.OptionsBar.DrawDragBorder = false;
            barTools.OptionsBar.RotateWhenVertical = false;
            barTools.OptionsBar.UseWholeRow = true;
            barTools.Text = "Tools";
            ButtonAddParty.Caption = "添加活动";
            ButtonAddParty.Id = 0;
            ButtonAddParty.ImageOptions.Image = (Image)resources.GetObject("ButtonAddParty.ImageOptions.Image");
            ButtonAddParty.Name = "ButtonAddParty";
            ButtonAddParty.ItemClick += ButtonAddParty_ItemClick;
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(982, 28);
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 476);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(982, 0);
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 28);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 448);
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(982, 28);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 448);
            ButtonAddPartySdk.Caption = "手动添加";
            ButtonAddPartySdk.Id = 1;
            ButtonAddPartySdk.ImageOptions.Image = (Image)resources.GetObject("ButtonAddPartySdk.ImageOptions.Image");
            ButtonAddPartySdk.ImageOptions.LargeImage = (Image)resources.GetObject("ButtonAddPartySdk.ImageOptions.LargeImage");
            ButtonAddPartySdk.Name = "ButtonAddPartySdk";
            BarDeleteCheckedParty.Caption = "删除选中活动";
            BarDeleteCheckedParty.Id = 2;
            BarDeleteCheckedParty.ImageOptions.SvgImage = (SvgImage)resources.GetObject("BarDeleteCheckedParty.ImageOptions.SvgImage");
            BarDeleteCheckedParty.Name = "BarDeleteCheckedParty";
            BarDeleteCheckedParty.ItemClick += BarDeleteCheckedParty_ItemClick;
            popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(BarDeleteCheckedParty)
            });
            popupMenu1.Manager = barManager;
            popupMenu1.Name = "popupMenu1";
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(barDockControlLeft);
            base.Controls.Add(barDockControlRight);
            base.Controls.Add(barDockControlBottom);
            base.Controls.Add(barDockControlTop);
            base.Name = "PartyDock";
            base.Size = new Size(982, 476);
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)popupMenu1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private async void PartyDock_Load(object sender, EventArgs e)
        {
            AppCore.SetBusy(true);
            base.Enabled = false;
            // Awaiting the Task.Run result waits for GetData's inner task, so the control stays
            // disabled until rows are loaded or the error has been shown.
            await Task.Run(GetData);
            gridEvents.SetColumnsVis(new Dictionary<string, string>
            {
                ["Checked"] = null,
                ["event_type"] = null,
                ["event_explain"] = null,
                ["parameter1"] = null,
                ["parameter2"] = null
            }, isOnly: true, isMerge: false);
            base.Enabled = true;
            AppCore.SetBusy(false);
        }

        private async Task GetData()
        {
            // Load failures are caught and reported here rather than thrown, so PartyDock_Load
            // always reaches its re-enable and busy-clear steps.
            try
            {
                SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Database.d_taiwan);
                gridEvents.SetDatas(await new DnfCommon(sqlSugarClient).GetEventLogsAsync());
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg("加载已开启活动时发生错误：" + ex.Message, true);
            }
        }

        private async void ButtonAddParty_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (FormAddParty formAddParty = new FormAddParty
            {
                Dock = DockStyle.Fill,
                StartPosition = FormStartPosition.CenterParent
            })
            {
                // Only an OK result reloads the grid; any other result leaves the current rows
                // untouched.
                if (formAddParty.ShowDialog() == DialogResult.OK)
                {
                    await Task.Run(GetData);
                }
            }
        }

        private async void BarDeleteCheckedParty_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<dnf_event_log> checkedDatas = gridEvents.GetCheckedDatas();
            // With no checked rows nothing happens and no confirmation appears; otherwise the user
            // must answer Yes.
            if (checkedDatas.Count > 0 && AppCore.ShowInfo("您确定要删除选中活动吗？", AppCore.MainForm) == DialogResult.Yes)
            {
                AppCore.SetBusy(true);
                try
                {
                    SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Database.d_taiwan);
                    IEnumerable<int> logIds = checkedDatas.Select((dnf_event_log it) => it.log_id);
                    // The grid drops checked rows only if the delete affected at least one row;
                    // for example, three checked rows of which one still exists return 1, and all
                    // three leave the grid.
                    if (await sqlSugarClient.Deleteable<dnf_event_log>().In(logIds).ExecuteCommandAsync() > 0)
                    {
                        gridEvents.DeleteCheckRow();
                    }
                }
                catch (Exception ex)
                {
                    AppCore.ShowMsg(ex.Message, true);
                }
                // Reached after both success and a caught exception, since the catch does not
                // rethrow.
                AppCore.SetBusy(false);
            }
        }
    }
}
