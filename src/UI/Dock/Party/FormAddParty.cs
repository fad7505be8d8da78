/*
 * Lets the user pick an event template from the d_taiwan database and insert it as a new event log
 * row. When the form loads, it is locked while the templates are fetched in the background, then
 * three grid columns are set and the form is unlocked. Focusing a grid row copies its event_id
 * into the event number box, where it can also be typed by hand. The add button builds a
 * dnf_event_log from that number and the two parameter boxes, saves it through DnfCommon, and
 * closes the dialog with OK on success.
 */
namespace GMTool.UI.Dock.Party
{
    using DevExpress.XtraEditors;
    using DevExpressEx.Grids;
    using Fawm;
    using GMTool.Extensions;
    using GMTool.Helpers;
    using GMTool.Models;
    using GMTool.Models.DnfSql;
    using GMTool.Models.DnfSql.d_taiwan;
    using GMTool.Models.DnfSql.Enums;
    using GMTool.UI.Exui;
    using SqlSugar;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// 添加活动
    /// </summary>
    public class FormAddParty : XtraForm
    {
        /// <summary>
        /// Created in the field initializer and docked to fill, but only placed on screen in the
        /// constructor, after InitializeComponent has created panelControl2.
        /// </summary>
        private GridEx<dnf_event_info> eventGrid;
        private IContainer components;
        private PanelControl panelControl1;
        private SimpleButton BtnAdd;
        private PanelControl panelControl2;
        /// <summary>
        /// textNumber1 and textNumber2 supply parameter1 and parameter2 of the saved log row.
        /// </summary>
        private TextNumber textNumber2;
        private LabelControl labelControl2;
        private TextNumber textNumber1;
        private LabelControl labelControl1;
        private TextNumber eventID;
        private LabelControl labelControl3;

        /// <summary>
        /// 添加活动
        /// </summary>
        public FormAddParty()
        {
            this.eventGrid = new GridEx<dnf_event_info> { Dock = DockStyle.Fill };
            this.components = null;
            this.InitializeComponent();
            // This must follow InitializeComponent, because panelControl2 is null before it runs.
            this.panelControl2.Controls.Add(this.eventGrid);
            base.Load += new EventHandler(this.FormAddParty_Load);
            this.eventGrid.View.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_FocusedRowChanged);
        }

        private void GridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The result is null when no row has focus, so the box keeps its last value in that
            // case.
            dnf_event_info o = this.eventGrid.GetFocusedData;
            if (o != null)
            {
                this.eventID.Text = o.event_id.ToString();
            }
        }

        /// <summary>
        /// Locks the form while the event list loads.
        /// </summary>
        private void ShowLoading(bool isShow)
        {
            base.Enabled = !isShow;
            base.UseWaitCursor = isShow;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelControl1 = new PanelControl();
            this.BtnAdd = new SimpleButton();
            this.panelControl2 = new PanelControl();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.eventID = new GMTool.UI.Exui.TextNumber(this.components);
            this.textNumber2 = new GMTool.UI.Exui.TextNumber(this.components);
            this.textNumber1 = new GMTool.UI.Exui.TextNumber(this.components);
            this.panelControl1.BeginInit();
            this.panelControl1.SuspendLayout();
            this.panelControl2.BeginInit();
            this.eventID.Properties.BeginInit();
            this.textNumber2.Properties.BeginInit();
            this.textNumber1.Properties.BeginInit();
            base.SuspendLayout();
            this.panelControl1.Controls.Add(this.eventID);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.textNumber2);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.textNumber1);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.BtnAdd);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 282);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(713, 67);
            this.panelControl1.TabIndex = 0;
            this.BtnAdd.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.BtnAdd.Location = new System.Drawing.Point(523, 22);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(155, 33);
            this.BtnAdd.TabIndex = 0;
            this.BtnAdd.Text = "添加";
            this.BtnAdd.Click += new EventHandler(this.BtnAdd_Click);
            this.panelControl2.Dock = DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(713, 282);
            this.panelControl2.TabIndex = 1;
            this.labelControl1.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.labelControl1.Location = new System.Drawing.Point(296, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(43, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "参数1：";
            this.labelControl2.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.labelControl2.Location = new System.Drawing.Point(402, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(43, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "参数2：";
            this.labelControl3.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.labelControl3.Location = new System.Drawing.Point(152, 31);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "活动编号：";
            this.eventID.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.eventID.Location = new System.Drawing.Point(216, 28);
            this.eventID.Name = "eventID";
            this.eventID.Size = new System.Drawing.Size(74, 20);
            this.eventID.TabIndex = 6;
            this.textNumber2.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.textNumber2.Location = new System.Drawing.Point(450, 28);
            this.textNumber2.Name = "textNumber2";
            this.textNumber2.Size = new System.Drawing.Size(47, 20);
            this.textNumber2.TabIndex = 4;
            this.textNumber1.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.textNumber1.Location = new System.Drawing.Point(344, 28);
            this.textNumber1.Name = "textNumber1";
            this.textNumber1.Size = new System.Drawing.Size(47, 20);
            this.textNumber1.TabIndex = 2;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(713, 349);
            base.Controls.Add(this.panelControl2);
            base.Controls.Add(this.panelControl1);
            base.Name = "FormAddParty";
            this.Text = "添加活动";
            this.panelControl1.EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.panelControl2.EndInit();
            this.eventID.Properties.EndInit();
            this.textNumber2.Properties.EndInit();
            this.textNumber1.Properties.EndInit();
            base.ResumeLayout(false);
        }

        private async void FormAddParty_Load(object sender, EventArgs e)
        {
            base.Enabled = false;
            this.ShowLoading(true);
            // The await resumes on the UI thread before the columns are set. LoadEventsAsync
            // catches its own exceptions, so the steps below still run and the form is re-enabled
            // even when loading fails.
            await Task.Run(() => this.LoadEventsAsync());
            Dictionary<string, string> columns = new Dictionary<string, string>
            {
                {
                    "Checked",
                    null
                },
                {
                    "event_id",
                    null
                },
                {
                    "event_explain",
                    null
                }
            };
            // Passes the Checked, event_id and event_explain column names to the grid.
            this.eventGrid.SetColumnsVis(columns, true, false, false);
            this.ShowLoading(false);
            base.Enabled = true;
        }

        private async Task LoadEventsAsync()
        {
            try
            {
                List<dnf_event_info> list = await new DnfCommon(AppCore.NowSql.Db(Database.d_taiwan, null, true)).GetEventInfosAsync();
                this.eventGrid.SetDatas(list);
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus("加载活动模板时发生错误：" + ex.Message, true, null);
            }
        }

        private async void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                SqlSugarClient db;

                int check = this.eventID.Text.ObjToInt();
                // An id of zero or less writes nothing and only shows the message.
                if (check <= 0)
                {
                    AppCore.ShowMsg("", true, this);
                }
                else
                {
                    // The checked cast throws OverflowException if the time value does not fit in
                    // an int. The catch below turns that into a status message.
                    int occTime = checked((int)StrHelper.TimeToLong(DateTime.Now));
                    // event_type is a byte, so the checked cast accepts ids 1 to 255. For example,
                    // id 12 gives event_type 12, while id 300 throws and nothing is saved. Start
                    // time, end time and all flags are stored as zero.
                    dnf_event_log model = new dnf_event_log
                    {
                        end_time = 0,
                        start_time = 0,
                        event_type = checked((byte)this.eventID.Text.ObjToInt()),
                        parameter1 = this.textNumber1.Text.ObjToInt(),
                        parameter2 = this.textNumber2.Text.ObjToInt(),
                        occ_time = occTime,
                        etc = string.Empty,
                        event_flag = 0,
                        expl = string.Empty,
                        m_id = 0,
                        server_id = 0,
                        event_explain = ".."
                    };
                    db = AppCore.NowSql.Db(Database.d_taiwan, null, true);
                    if (await new DnfCommon(db).AddEventLogAsync(model))
                    {
                        // Setting DialogResult closes a form shown with ShowDialog and reports OK
                        // to the caller. A false result leaves the form open without a message.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus("添加活动时发生错误：" + ex.Message, true, this);
            }
        }
    }
}
