/*
 * Displays game-database statistics in a single-series DevExpress chart, and the user picks which
 * statistic from a drop-down. Choosing a statistic sets the chart title and runs one loader
 * method. The loader queries through AppCore.NowSql, builds a two-column Name/Value DataTable and
 * binds it to the series on the UI thread. The series is then switched to a 3D doughnut or a pie,
 * and a second drop-down lets the user change it to any ViewType afterward. The first load happens
 * when the Load event selects the first statistic, and the five loaders the drop-down calls catch
 * their own errors and unbind the chart.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using GMTool;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.d_guild;
using GMTool.Models.DnfSql.d_taiwan;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfSql.taiwan_login;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.Chart
{
    public partial class ChartDock : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components;

        private DevExpress.XtraEditors.PanelControl panelControl1;

        /// <summary>
        /// Lists every ViewType name; the selected text is parsed back to a ViewType when the
        /// selection changes.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit ChartStyle;

        private DevExpress.XtraEditors.LabelControl labelControl1;

        private DevExpress.XtraEditors.LabelControl labelControl2;

        /// <summary>
        /// Holds the SearchStyle values in declaration order, so its SelectedIndex can be cast
        /// straight to SearchStyle.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit ComQeuryStyle;

        /// <summary>
        /// Made visible while a statistic loads and hidden once its loader returns.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;

        private DevExpress.XtraCharts.ChartControl chartControl1;

        /// <summary>
        /// Created in InitChartSeries rather than by the designer; its text is replaced for each
        /// statistic before loading.
        /// </summary>
        private DevExpress.XtraCharts.ChartTitle chartTitle;

        /// <summary>
        /// ChartStyle's index is set before its handler is attached, so no view change runs during
        /// construction. ComQeuryStyle gets no selection here; ChartDock_Load selects it, which
        /// triggers the first load.
        /// </summary>
        public ChartDock()
        {
            components = null;
            InitializeComponent();
            foreach (object value in Enum.GetValues(typeof(ViewType)))
            {
                ChartStyle.Properties.Items.Add(value.ToString());
            }
            ChartStyle.SelectedIndex = 0;
            ChartStyle.SelectedIndexChanged += ChartStyle_SelectedIndexChanged;
            foreach (object style in Enum.GetValues(typeof(SearchStyle)))
            {
                ComQeuryStyle.Properties.Items.Add(style);
            }
            ComQeuryStyle.SelectedIndexChanged += ComQeuryStyle_SelectedIndexChanged;
            // Must run before any loader binds data, because it replaces the designer series with
            // the one every loader uses as Series[0].
            InitChartSeries();
            Load += new EventHandler(ChartDock_Load);
        }

        /// <summary>
        /// Selecting the first entry raises SelectedIndexChanged when the selection changes, which
        /// loads the job statistics as the opening view.
        /// </summary>
        private void ChartDock_Load(object sender, EventArgs e)
        {
            ComQeuryStyle.SelectedIndex = 0;
        }

        /// <summary>
        /// A nonzero is3D switches Series[0] to a 3D doughnut with a 45 percent hole and turns on
        /// mouse rotation, perspective, scrolling and zooming; zero switches it to a flat pie. The
        /// diagram casts rely on the 3D view giving the chart a SimpleDiagram3D.
        /// </summary>
        private void SetChartView(byte is3D)
        {
            if (is3D != 0)
            {
                chartControl1.Series[0].ChangeView(ViewType.Doughnut3D);
                ((Doughnut3DSeriesView)chartControl1.Series[0].View).HoleRadiusPercent = 45;
                ((SimpleDiagram3D)chartControl1.Diagram).RotationType = RotationType.UseMouseStandard;
                ((SimpleDiagram3D)chartControl1.Diagram).PerspectiveEnabled = (is3D != 0);
                ((SimpleDiagram3D)chartControl1.Diagram).RuntimeRotation = (is3D != 0);
                ((SimpleDiagram3D)chartControl1.Diagram).RuntimeScrolling = (is3D != 0);
                ((SimpleDiagram3D)chartControl1.Diagram).RuntimeZooming = (is3D != 0);
            }
            else
            {
                chartControl1.Series[0].ChangeView(ViewType.Pie);
            }
        }

        /// <summary>
        /// Builds the one series all loaders bind to: arguments come from the Name column and
        /// values from the Value column, matching the tables the loaders create. Labels show
        /// argument and value, with values in percent format. Also adds the red, centered title
        /// whose text the statistic handler sets.
        /// </summary>
        private void InitChartSeries()
        {
            chartControl1.Series.Clear();
            Series series = new Series("", ViewType.Doughnut3D);
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.ValueScaleType = ScaleType.Numerical;
            series.PointOptions.PointView = PointView.ArgumentAndValues;
            series.PointOptions.ValueNumericOptions.Format = NumericFormat.Percent;
            series.ArgumentDataMember = "Name";
            series.ValueDataMembers[0] = "Value";
            chartControl1.Series.Add(series);
            chartTitle = new ChartTitle();
            chartTitle.Text = "";
            chartTitle.TextColor = Color.Red;
            chartTitle.Font = new Font("Tahoma", 18f);
            chartTitle.Dock = ChartTitleDockStyle.Top;
            chartTitle.Alignment = StringAlignment.Center;
            chartControl1.Titles.Add(chartTitle);
        }

        /// <summary>
        /// Any exception from ChangeView is swallowed, so a view the series cannot take leaves the
        /// chart as it was.
        /// </summary>
        private void ChartStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            ViewType viewType = (ViewType)Enum.Parse(typeof(ViewType), ChartStyle.Text);
            try
            {
                chartControl1.Series[0].ChangeView(viewType);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the component container when one exists, then lets the base control dispose
        /// itself and its child controls.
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
        /// Lays out a top panel holding both drop-downs and their labels, the progress panel docked
        /// below it, and the chart filling the rest. The single doughnut series created here is
        /// discarded later by InitChartSeries.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.SimpleDiagram3D simpleDiagram3D = new DevExpress.XtraCharts.SimpleDiagram3D();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Doughnut3DSeriesView doughnut3DSeriesView = new DevExpress.XtraCharts.Doughnut3DSeriesView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ComQeuryStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ChartStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComQeuryStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram3D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(doughnut3DSeriesView)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.ComQeuryStyle);
            this.panelControl1.Controls.Add(this.ChartStyle);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(911, 54);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 17);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "统计类型：";
            // 
            // ComQeuryStyle
            // 
            this.ComQeuryStyle.Location = new System.Drawing.Point(74, 14);
            this.ComQeuryStyle.Name = "ComQeuryStyle";
            this.ComQeuryStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComQeuryStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ComQeuryStyle.Size = new System.Drawing.Size(169, 20);
            this.ComQeuryStyle.TabIndex = 3;
            // 
            // ChartStyle
            // 
            this.ChartStyle.Location = new System.Drawing.Point(509, 17);
            this.ChartStyle.Name = "ChartStyle";
            this.ChartStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ChartStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ChartStyle.Size = new System.Drawing.Size(182, 20);
            this.ChartStyle.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(443, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "报表样式：";
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressPanel1.Location = new System.Drawing.Point(0, 54);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(911, 115);
            this.progressPanel1.TabIndex = 1;
            this.progressPanel1.Text = "progressPanel1";
            // 
            // chartControl1
            // 
            simpleDiagram3D.RotationMatrixSerializable = "0.32091281182643;0.946270373050033;0.0398415397971629;0;0.94640557563413;-0.31877001047" +
    "1213;-0.051982370403981;0;-0.0364890889758689;0.0543880640576271;-0.997852937498" +
    "196;0;0;0;0;1";
            this.chartControl1.Diagram = simpleDiagram3D;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.Location = new System.Drawing.Point(0, 169);
            this.chartControl1.Name = "chartControl1";
            series2.Name = "Series 1";
            series2.View = doughnut3DSeriesView;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            this.chartControl1.Size = new System.Drawing.Size(911, 283);
            this.chartControl1.TabIndex = 4;
            // 
            // ChartDock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartControl1);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.panelControl1);
            this.Name = "ChartDock";
            this.Size = new System.Drawing.Size(911, 452);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComQeuryStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram3D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(doughnut3DSeriesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The four Clear methods each only unbind Series[0]; they are passed to Invoke so the
        /// unbinding runs on the UI thread.
        /// </summary>
        private void ClearJobChart()
        {
            chartControl1.Series[0].DataSource = null;
        }

        private void ClearGuildChart()
        {
            chartControl1.Series[0].DataSource = null;
        }

        private void ClearRegisterChart()
        {
            chartControl1.Series[0].DataSource = null;
        }

        private void ClearCeraChart()
        {
            chartControl1.Series[0].DataSource = null;
        }

        /// <summary>
        /// The first three loaders go through Task.Run, so their queries start off the UI thread.
        /// The two ranking loaders are awaited directly and begin on the UI thread. After loading,
        /// SetChartView overrides the ChartStyle choice: job statistics show as a 3D doughnut, all
        /// others as a pie. An index matching no case only shows and hides the progress panel.
        /// </summary>
        private async void ComQeuryStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Valid only because ComQeuryStyle's items were added in SearchStyle's declaration
            // order.
            SearchStyle searchStyle = (SearchStyle)ComQeuryStyle.SelectedIndex;
            progressPanel1.Visible = true;
            switch (searchStyle)
            {
                case SearchStyle.职业统计:
                    chartTitle.Text = "职业类型统计图";
                    await Task.Run(LoadJobStats);
                    SetChartView(1);
                    break;
                case SearchStyle.注册率统计:
                    chartTitle.Text = "注册率统计图";
                    await Task.Run(LoadRegisterStats);
                    SetChartView(0);
                    break;
                case SearchStyle.工会人数统计:
                    chartTitle.Text = "工会人数统计图";
                    await Task.Run(LoadGuildStats);
                    SetChartView(0);
                    break;
                case SearchStyle.点券消费排行:
                    chartTitle.Text = "点券消费前20名统计图";
                    await LoadCeraRanking();
                    SetChartView(0);
                    break;
                case SearchStyle.金币消费排行:
                    chartTitle.Text = "金币消费前20名统计图";
                    await LoadGoldRanking();
                    SetChartView(0);
                    break;
            }
            progressPanel1.Visible = false;
        }

        /// <summary>
        /// Counts characters per job code with one COUNT query each, run one after another, and
        /// binds the ten rows. Characters with a job value not listed here are left out. Any
        /// exception unbinds the chart without a status message; true is returned on both paths.
        /// </summary>
        private async Task<bool> LoadJobStats()
        {
            try
            {
                SqlSugarClient db = AppCore.NowSql.Db(Database.d_taiwan, null);
                DataTable dt = new DataTable();
                dt.Columns.Add("Name", typeof(string));
                dt.Columns.Add("Value", typeof(int));
                dt.Rows.Add("鬼剑士", await db.Queryable<charac_info>().Where((charac_info it) => it.job == 0).CountAsync());
                dt.Rows.Add("神枪手_男", await db.Queryable<charac_info>().Where((charac_info it) => it.job == 2).CountAsync());
                dt.Rows.Add("神枪手_女", await db.Queryable<charac_info>().Where((charac_info it) => it.job == 5).CountAsync());
                dt.Rows.Add("格斗家_女", await db.Queryable<charac_info>().Where((charac_info it) => it.job == 1).CountAsync());
                dt.Rows.Add("格斗家_男", await db.Queryable<charac_info>().Where((charac_info it) => it.job == 7).CountAsync());
                dt.Rows.Add("圣职者", await db.Queryable<charac_info>().Where((charac_info it) => it.job == 4).CountAsync());
                dt.Rows.Add("暗夜使者", await db.Queryable<charac_info>().Where((charac_info it) => it.job == 6).CountAsync());
                dt.Rows.Add("魔法师_女", await db.Queryable<charac_info>().Where((charac_info it) => it.job == 3).CountAsync());
                dt.Rows.Add("魔法师_男", await db.Queryable<charac_info>().Where((charac_info it) => it.job == 8).CountAsync());
                dt.Rows.Add("鼠标妹子", await db.Queryable<charac_info>().Where((charac_info it) => it.job == 10).CountAsync());
                // Invoke is needed because this method runs under Task.Run, off the UI thread that
                // owns the chart.
                Invoke(new MethodInvoker(delegate
                {
                    chartControl1.Series[0].DataSource = dt;
                }));
            }
            catch (Exception)
            {
                Invoke(new MethodInvoker(ClearJobChart));
            }
            return true;
        }

        /// <summary>
        /// Charts one slice per guild whose expire_flag is false, sized by member_count. A null
        /// list or any exception unbinds the chart; exceptions also put their message on the status
        /// line.
        /// </summary>
        private async Task<bool> LoadGuildStats()
        {
            try
            {
                SqlSugarClient db = AppCore.NowSql.Db(Database.d_guild, null);
                // Sets the MySQL session character set to latin1 before guild_info is read; each
                // guild name is later passed through StrHelper.Latin1ToGbkNew.
                await db.Ado.ExecuteCommandAsync("set names latin1");
                List<guild_info> list = await db.Queryable<guild_info>().Where((guild_info it) => !it.expire_flag).ToListAsync();
                if (list != null)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Name", typeof(string));
                    dt.Columns.Add("Value", typeof(int));
                    foreach (guild_info guild in list)
                    {
                        dt.Rows.Add(StrHelper.Latin1ToGbkNew(guild.guild_name), guild.member_count);
                    }
                    Invoke(new MethodInvoker(delegate
                    {
                        chartControl1.Series[0].DataSource = dt;
                    }));
                }
                else
                {
                    Invoke(new MethodInvoker(ClearGuildChart));
                }
            }
            catch (Exception exception)
            {
                AppCore.ShowStatus(exception.Message, false, null);
                Invoke(new MethodInvoker(ClearGuildChart));
            }
            return true;
        }

        /// <summary>
        /// Counts members per calendar day of updt_date, keeping dates after 600 days ago and
        /// before now. Dropping the time part groups the rows. For example, updates at 10:00 and
        /// 18:00 on one day and 09:00 the next give two rows, valued 2 and 1. A null list leaves
        /// the chart's current data in place; an exception unbinds it.
        /// </summary>
        private async Task<bool> LoadRegisterStats()
        {
            try
            {
                SqlSugarClient db = AppCore.NowSql.Db(Database.d_taiwan, null);
                List<member_info> list = await db.Queryable<member_info>()
                    .Where((member_info it) => it.updt_date > DateTime.Now.AddDays(-600.0))
                    .Where((member_info it) => it.updt_date < DateTime.Now)
                    .ToListAsync();
                if (list != null)
                {
                    Dictionary<DateTime, int> count = new Dictionary<DateTime, int>();
                    foreach (member_info member in list)
                    {
                        DateTime key = member.updt_date.Date;
                        if (count.ContainsKey(key))
                        {
                            count[key]++;
                        }
                        else
                        {
                            count.Add(key, 1);
                        }
                    }
                    // Shows days counted over members read; the example above would show 2/3.
                    AppCore.ShowStatus(string.Format("{0}/{1}", count.Count, list.Count), false, null);
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Name", typeof(string));
                    dt.Columns.Add("Value", typeof(int));
                    foreach (KeyValuePair<DateTime, int> item in count)
                    {
                        // The label uses the current culture's short date pattern.
                        dt.Rows.Add(item.Key.Date.ToString("d"), item.Value);
                    }
                    Invoke(new MethodInvoker(delegate
                    {
                        chartControl1.Series[0].DataSource = dt;
                    }));
                }
            }
            catch (Exception)
            {
                Invoke(new MethodInvoker(ClearRegisterChart));
            }
            return true;
        }

        /// <summary>
        /// Binds the 20 churn_member_info rows with the highest accrue_cera, left-joined to
        /// accounts where UID equals m_id. ToPageListAsync(1, 20) takes the first page of 20 rows.
        /// Each row is charted as accountname and accrue_cera.
        /// </summary>
        private async Task<bool> LoadCeraRanking()
        {
            try
            {
                SqlSugarClient db = AppCore.NowSql.Db(Database.d_taiwan);

                List<churn_member_info> list = await db.Queryable<churn_member_info, accounts>
                    ((A, B) => new JoinQueryInfos(JoinType.Left, B.UID == A.m_id)).
                    OrderBy(A => A.accrue_cera, OrderByType.Desc).
                    Select<churn_member_info>().ToPageListAsync(1, 20);
                if (list != null)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Name", typeof(string));
                    dt.Columns.Add("Value", typeof(int));
                    foreach (churn_member_info member in list)
                    {
                        dt.Rows.Add(member.accountname, member.accrue_cera);
                    }

                    Invoke(new MethodInvoker(delegate
                    {
                        chartControl1.Series[0].DataSource = dt;
                    }));
                }
            }
            catch (Exception exception)
            {
                // The error message goes to the status line, and then the chart is unbound.
                AppCore.ShowStatus(exception.Message, false, null);
                Invoke(new MethodInvoker(ClearCeraChart));
            }
            return true;
        }

        /// <summary>
        /// Binds the 20 characters with the highest trade_gold_total, joining charac_info on
        /// charac_no for the name. The projection fills only trade_gold_total and CharacName.
        /// Errors go to the status line and unbind the chart through ClearCeraChart, which does the
        /// same as the other Clear methods.
        /// </summary>
        private async Task<bool> LoadGoldRanking()
        {
            try
            {
                SqlSugarClient db = AppCore.NowSql.Db(Database.d_taiwan);

                List<charac_stat> list = await db.Queryable<charac_stat, charac_info>
                    ((A, B) => new JoinQueryInfos(JoinType.Left, B.charac_no == A.charac_no)).
                    OrderBy(A => A.trade_gold_total, OrderByType.Desc).
                    Select((A, B) => new charac_stat
                    {
                        trade_gold_total = A.trade_gold_total,
                        CharacName = B.charac_name
                    }).ToPageListAsync(1, 20);
                if (list != null)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Name", typeof(string));
                    dt.Columns.Add("Value", typeof(int));
                    foreach (charac_stat stat in list)
                    {
                        // Character names pass through StrHelper.Latin1ToGbkNew before charting,
                        // as guild names do.
                        dt.Rows.Add(StrHelper.Latin1ToGbkNew(stat.CharacName), stat.trade_gold_total);
                    }
                    Invoke(new MethodInvoker(delegate
                    {
                        chartControl1.Series[0].DataSource = dt;
                    }));
                }
            }
            catch (Exception exception)
            {
                AppCore.ShowStatus(exception.Message, false, null);
                Invoke(new MethodInvoker(ClearCeraChart));
            }
            return true;
        }

        /// <summary>
        /// Counts every taiwan_login account by calendar day of last_login_date. It returns a
        /// Name/Value table in the layout the series expects, or null if the query gives null.
        /// Labels use the pattern yyy-MMM-dd: at least three year digits, the abbreviated month
        /// name and a two-digit day. Each label then passes through StrHelper.Latin1ToGbkNew.
        /// Nothing is caught here, so query errors reach the caller.
        /// </summary>
        private async Task<DataTable> LoadLoginDateTable()
        {
            SqlSugarClient db = AppCore.NowSql.Db(Database.taiwan_login, null);
            List<login_account_3> logins = await db.Queryable<login_account_3>().ToListAsync();
            if (logins != null)
            {
                Dictionary<DateTime, int> count = new Dictionary<DateTime, int>();
                foreach (login_account_3 login in logins)
                {
                    DateTime key = login.last_login_date.Date;
                    if (count.ContainsKey(key))
                    {
                        count[key]++;
                    }
                    else
                    {
                        count.Add(key, 1);
                    }
                }

                DataTable dt = new DataTable();
                dt.Columns.Add("Name", typeof(string));
                dt.Columns.Add("Value", typeof(int));
                foreach (KeyValuePair<DateTime, int> item in count)
                {
                    dt.Rows.Add(StrHelper.Latin1ToGbkNew(item.Key.Date.ToString("yyy-MMM-dd")), item.Value);
                }

                return dt;
            }
            return null;
        }

        /// <summary>
        /// The combo box lists these values in declaration order and the selection handler casts
        /// the item index to this enum. Inserting or reordering members changes which loader each
        /// entry runs.
        /// </summary>
        private enum SearchStyle
        {
            职业统计,
            注册率统计,
            工会人数统计,
            点券消费排行,
            金币消费排行
        }
    }
}
