/*
 * A panel that lets the user pick a folder, lists its *.history files in a left grid, and turns
 * the checked files into trade rows shown in a right grid. Choosing a folder runs Start on a
 * worker thread, and Start fills gridFiles through Invoke. Double-clicking a file row or pressing
 * the show-checked button runs ReadCheckedTrades on a worker thread, and it fills gridTrades the
 * same way. progressPanel1 is shown for the length of each background run, and SetProgressCaption
 * lets worker-thread code change its caption.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpressEx.Grids;
using GMTool.UI.Dock.UserTool.Panels.TradeLogFolder.Tradedes;

namespace GMTool.UI.Dock.UserTool.Panels.TradeLogFolder
{
    public class TradeLogPan : XtraUserControl
    {
        private GridEx<FileData> gridFiles;
        private GridEx<TradeData> gridTrades;
        /// <summary>
        /// Used by ReadCheckedTrades to split a file into lines on CRLF only, with blank lines
        /// dropped; for example "a\r\n\r\nb" gives ["a","b"].
        /// </summary>
        private readonly string[] lineSeparators;
        /// <summary>
        /// Empty fields are dropped when splitting on commas, so "x,,y" gives two pieces, not
        /// three. This matters for the exact 27-field check in ReadCheckedTrades.
        /// </summary>
        private readonly string[] fieldSeparators;
        private IContainer components;
        private BarManager barManagerMain;
        private Bar barStatus;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private Bar barMainTools;
        private BarButtonItem BtnSelectFolder;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private SplitterControl splitterControl1;
        private BarDockControl barDockControlFilesLeft;
        private BarManager barManagerFiles;
        private BarButtonItem BtnShowCheckedTradeDatas;
        private BarDockControl barDockControlFilesTop;
        private BarDockControl barDockControlFilesBottom;
        private BarDockControl barDockControlFilesRight;
        private Bar barFileTools;
        private BarButtonItem barButtonItem1;

        public TradeLogPan()
        {
            this.gridFiles = new GridEx<FileData>
            {
                Dock = DockStyle.Fill
            };
            this.gridTrades = new GridEx<TradeData>
            {
                Dock = DockStyle.Fill
            };
            this.lineSeparators = new string[]
            {
                "\r\n"
            };
            this.fieldSeparators = new string[]
            {
                ","
            };
            this.components = null;
            this.InitializeComponent();
            // This must follow InitializeComponent, because groupControl1 is only created there.
            this.groupControl1.Controls.Add(this.gridFiles);
            base.Load += this.TradeLogPan_Load;
        }

        private void TradeLogPan_Load(object sender, EventArgs e)
        {
            this.gridFiles.SetDatas(new List<FileData>());
            this.gridFiles.SetColumnsVis(new Dictionary<string, string>
            {
                {
                    "Checked",
                    null
                },
                {
                    "DateTime",
                    null
                }
            }, true, false, true);
            // gridTrades is placed and bound in Load, while gridFiles is placed in the
            // constructor.
            this.groupControl2.Controls.Add(this.gridTrades);
            this.gridTrades.SetDatas(new List<TradeData>());
            // A double-click loads every checked file, not only the one that was double-clicked.
            this.gridFiles.View.DoubleClick += this.GridFiles_DoubleClick;
            this.gridTrades.SetColumnsVis(new Dictionary<string, string>
            {
                {
                    "Type",
                    null
                },
                {
                    "SendCharacName",
                    null
                },
                {
                    "IpSend",
                    null
                },
                {
                    "ItemName",
                    null
                },
                {
                    "ItemCode",
                    null
                },
                {
                    "ItemNumber",
                    null
                },
                {
                    "CharacNameReceive",
                    null
                },
                {
                    "IpReceive",
                    null
                },
                {
                    "Dtime",
                    null
                }
            }, true, false, false);
            // Lets the user drag columns into the group panel to group trades, for example by
            // Type.
            this.gridTrades.View.OptionsView.ShowGroupPanel = true;
        }
        /// <summary>
        /// Invoke runs the setter on the thread that owns progressPanel1 and blocks until it is
        /// done. This makes the method safe to call from Start on a worker thread as well as from
        /// the UI thread.
        /// </summary>
        private void SetProgressCaption(string caption)
        {
            this.progressPanel1.Invoke(new MethodInvoker(() =>
            {
                this.progressPanel1.Caption = caption;
            }));
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task, so the awaiting caller resumes
        /// as soon as the listing is done. Only the top level of the folder is searched.
        /// </summary>
        public Task Start(string folder)
        {
            this.SetProgressCaption("读取中请稍后....");
            DirectoryInfo directoryInfo = new DirectoryInfo(folder);
            FileInfo[] files = directoryInfo.GetFiles("*.history");
            Task result;
            // When no files are found, a message is shown and the current file list is left as it
            // is.
            if (files == null || files.Length == 0)
            {
                AppCore.ShowMsg("", true, null);
                result = Task.CompletedTask;
            }
            else
            {
                List<FileData> list = new List<FileData>();
                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo fileInfo = files[i];
                    list.Add(new FileData
                    {
                        FileName = fileInfo.Name,
                        fullPath = fileInfo.FullName
                    });
                }
                // The whole list replaces the grid's data in one call on the UI thread.
                this.gridFiles.Invoke(new MethodInvoker(() => this.gridFiles.SetDatas(list)));
                result = Task.CompletedTask;
            }
            return result;
        }
        private Task ReadCheckedTrades()
        {
            // GetCheckedDatas reads grid state, so it is marshalled to the UI thread and its
            // object result is cast back.
            List<FileData> checkedDatas = (List<FileData>)this.gridFiles.Invoke(new Func<List<FileData>>(this.gridFiles.GetCheckedDatas));
            Task result;
            if (checkedDatas.Count == 0)
            {
                AppCore.ShowMsg("", true, null);
                result = Task.CompletedTask;
            }
            else
            {
                string text = "";
                List<TradeData> list = new List<TradeData>();
                foreach (FileData current in checkedDatas)
                {
                    // Each file is read whole. If a read throws, the run ends before gridTrades is
                    // updated.
                    text = File.ReadAllText(current.fullPath);
                    if (!string.IsNullOrEmpty(text))
                    {
                        string[] lines = text.Split(this.lineSeparators, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string line in lines)
                        {
                            // "Item+" is tested first, so a line that contains both markers is
                            // recorded as TradeStyle.收入.
                            if (line.Contains("Item+"))
                            {
                                string[] fields = line.Split(this.fieldSeparators, StringSplitOptions.RemoveEmptyEntries);
                                // Matching lines that do not split into exactly 27 non-empty
                                // fields are skipped without notice. Each kept row also gets the
                                // source file's DateTime.
                                if (fields.Length == 27)
                                {
                                    list.Add(new TradeData(TradeStyle.收入, fields, current.DateTime));
                                }
                            }
                            else
                            {
                                if (line.Contains("Item-"))
                                {
                                    string[] fields = line.Split(this.fieldSeparators, StringSplitOptions.RemoveEmptyEntries);
                                    if (fields.Length == 27)
                                    {
                                        list.Add(new TradeData(TradeStyle.支出, fields, current.DateTime));
                                    }
                                }
                            }
                        }
                    }
                }
                // Rows from all checked files are gathered in file order and then shown in a
                // single update.
                this.gridTrades.Invoke(new MethodInvoker(() => this.gridTrades.SetDatas(list)));
                result = Task.CompletedTask;
            }
            return result;
        }
        /// <summary>
        /// Shows a status message and then calls StrHelper.OpenFolder with a fixed location.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            AppCore.ShowStatus("", false, null);
            StrHelper.OpenFolder("http://drive.tradelogs.example/TradeContent");
        }

        protected override void Dispose(bool disposing)
        {
            // components holds both bar managers. The grids and group controls are child controls
            // and are disposed with the control by base.Dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Two bar managers are set up. barManagerMain covers the whole control, with the folder
        /// and help buttons and the status bar. barManagerFiles is bound to groupControl1 and holds
        /// the show-checked button. The order of the Controls.Add calls decides docking:
        /// groupControl2 fills the space left after the bars, progress panel, groupControl1 and
        /// splitter take their edges.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TradeLogPan));
            this.barManagerMain = new BarManager(this.components);
            this.barStatus = new Bar();
            this.barMainTools = new Bar();
            this.BtnSelectFolder = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new RepositoryItemTextEdit();
            this.repositoryItemTextEdit4 = new RepositoryItemTextEdit();
            this.repositoryItemTextEdit5 = new RepositoryItemTextEdit();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.groupControl2 = new GroupControl();
            this.barManagerFiles = new BarManager(this.components);
            this.barDockControlFilesTop = new BarDockControl();
            this.barDockControlFilesBottom = new BarDockControl();
            this.barDockControlFilesLeft = new BarDockControl();
            this.barDockControlFilesRight = new BarDockControl();
            this.BtnShowCheckedTradeDatas = new BarButtonItem();
            this.barFileTools = new Bar();
            this.barButtonItem1 = new BarButtonItem();
            this.barManagerMain.BeginInit();
            this.repositoryItemTextEdit1.BeginInit();
            this.repositoryItemTextEdit2.BeginInit();
            this.repositoryItemTextEdit3.BeginInit();
            this.repositoryItemTextEdit4.BeginInit();
            this.repositoryItemTextEdit5.BeginInit();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.groupControl2.BeginInit();
            this.barManagerFiles.BeginInit();
            base.SuspendLayout();
            this.barManagerMain.Bars.AddRange(new Bar[]
			{
				this.barStatus,
				this.barMainTools
			});
            this.barManagerMain.DockControls.Add(this.barDockControlTop);
            this.barManagerMain.DockControls.Add(this.barDockControlBottom);
            this.barManagerMain.DockControls.Add(this.barDockControlLeft);
            this.barManagerMain.DockControls.Add(this.barDockControlRight);
            this.barManagerMain.Form = this;
            this.barManagerMain.Items.AddRange(new BarItem[]
			{
				this.BtnSelectFolder,
				this.barButtonItem1
			});
            this.barManagerMain.MaxItemId = 11;
            this.barManagerMain.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemTextEdit1,
				this.repositoryItemTextEdit2,
				this.repositoryItemTextEdit3,
				this.repositoryItemTextEdit4,
				this.repositoryItemTextEdit5
			});
            this.barManagerMain.StatusBar = this.barStatus;
            this.barStatus.BarName = "Status bar";
            this.barStatus.CanDockStyle = BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = BarDockStyle.Bottom;
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
            this.barMainTools.BarName = "Custom 3";
            this.barMainTools.DockCol = 0;
            this.barMainTools.DockRow = 0;
            this.barMainTools.DockStyle = BarDockStyle.Top;
            this.barMainTools.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.BtnSelectFolder, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.barButtonItem1, BarItemPaintStyle.CaptionGlyph)
			});
            this.barMainTools.OptionsBar.AllowQuickCustomization = false;
            this.barMainTools.OptionsBar.DrawDragBorder = false;
            this.barMainTools.OptionsBar.RotateWhenVertical = false;
            this.barMainTools.OptionsBar.UseWholeRow = true;
            this.barMainTools.Text = "Custom 3";
            this.BtnSelectFolder.Caption = "选择日志文件夹";
            this.BtnSelectFolder.Id = 7;
            this.BtnSelectFolder.ImageOptions.SvgImage = (SvgImage)resources.GetObject("BtnOpenServer.ImageOptions.SvgImage");
            this.BtnSelectFolder.Name = "BtnSelectFolder";
            this.BtnSelectFolder.ItemClick += this.BtnSelectFolder_ItemClick;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerMain;
            this.barDockControlTop.Size = new Size(831, 28);
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 356);
            this.barDockControlBottom.Manager = this.barManagerMain;
            this.barDockControlBottom.Size = new Size(831, 18);
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 28);
            this.barDockControlLeft.Manager = this.barManagerMain;
            this.barDockControlLeft.Size = new Size(0, 328);
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(831, 28);
            this.barDockControlRight.Manager = this.barManagerMain;
            this.barDockControlRight.Size = new Size(0, 328);
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            this.repositoryItemTextEdit5.AutoHeight = false;
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            this.progressPanel1.Appearance.BackColor = Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Dock = DockStyle.Bottom;
            this.progressPanel1.Location = new Point(0, 249);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new Size(831, 107);
            this.progressPanel1.TabIndex = 4;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            this.groupControl1.Controls.Add(this.barDockControlFilesLeft);
            this.groupControl1.Controls.Add(this.barDockControlFilesRight);
            this.groupControl1.Controls.Add(this.barDockControlFilesBottom);
            this.groupControl1.Controls.Add(this.barDockControlFilesTop);
            this.groupControl1.Dock = DockStyle.Left;
            this.groupControl1.Location = new Point(0, 28);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(206, 221);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "日期列表";
            this.splitterControl1.Location = new Point(206, 28);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new Size(10, 221);
            this.splitterControl1.TabIndex = 6;
            this.splitterControl1.TabStop = false;
            this.groupControl2.Dock = DockStyle.Fill;
            this.groupControl2.Location = new Point(216, 28);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(615, 221);
            this.groupControl2.TabIndex = 7;
            this.groupControl2.Text = "交易数据";
            this.barManagerFiles.Bars.AddRange(new Bar[]
			{
				this.barFileTools
			});
            this.barManagerFiles.DockControls.Add(this.barDockControlFilesTop);
            this.barManagerFiles.DockControls.Add(this.barDockControlFilesBottom);
            this.barManagerFiles.DockControls.Add(this.barDockControlFilesLeft);
            this.barManagerFiles.DockControls.Add(this.barDockControlFilesRight);
            this.barManagerFiles.Form = this.groupControl1;
            this.barManagerFiles.Items.AddRange(new BarItem[]
			{
				this.BtnShowCheckedTradeDatas
			});
            this.barManagerFiles.MaxItemId = 1;
            this.barDockControlFilesTop.CausesValidation = false;
            this.barDockControlFilesTop.Dock = DockStyle.Top;
            this.barDockControlFilesTop.Location = new Point(2, 27);
            this.barDockControlFilesTop.Manager = this.barManagerFiles;
            this.barDockControlFilesTop.Size = new Size(202, 28);
            this.barDockControlFilesBottom.CausesValidation = false;
            this.barDockControlFilesBottom.Dock = DockStyle.Bottom;
            this.barDockControlFilesBottom.Location = new Point(2, 219);
            this.barDockControlFilesBottom.Manager = this.barManagerFiles;
            this.barDockControlFilesBottom.Size = new Size(202, 0);
            this.barDockControlFilesLeft.CausesValidation = false;
            this.barDockControlFilesLeft.Dock = DockStyle.Left;
            this.barDockControlFilesLeft.Location = new Point(2, 55);
            this.barDockControlFilesLeft.Manager = this.barManagerFiles;
            this.barDockControlFilesLeft.Size = new Size(0, 164);
            this.barDockControlFilesRight.CausesValidation = false;
            this.barDockControlFilesRight.Dock = DockStyle.Right;
            this.barDockControlFilesRight.Location = new Point(204, 55);
            this.barDockControlFilesRight.Manager = this.barManagerFiles;
            this.barDockControlFilesRight.Size = new Size(0, 164);
            this.BtnShowCheckedTradeDatas.Caption = "查看选中交易记录";
            this.BtnShowCheckedTradeDatas.Id = 0;
            this.BtnShowCheckedTradeDatas.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem1.ImageOptions.SvgImage1");
            this.BtnShowCheckedTradeDatas.Name = "BtnShowCheckedTradeDatas";
            this.BtnShowCheckedTradeDatas.ItemClick += this.BtnShowCheckedTradeDatas_ItemClick;
            this.barFileTools.BarName = "Custom 3";
            this.barFileTools.DockCol = 0;
            this.barFileTools.DockRow = 1;
            this.barFileTools.DockStyle = BarDockStyle.Top;
            this.barFileTools.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.BtnShowCheckedTradeDatas, BarItemPaintStyle.CaptionGlyph)
			});
            this.barFileTools.OptionsBar.AllowQuickCustomization = false;
            this.barFileTools.OptionsBar.DrawDragBorder = false;
            this.barFileTools.OptionsBar.RotateWhenVertical = false;
            this.barFileTools.OptionsBar.UseWholeRow = true;
            this.barFileTools.Text = "Custom 3";
            this.barButtonItem1.Alignment = BarItemLinkAlignment.Right;
            this.barButtonItem1.Caption = "使用教程";
            this.barButtonItem1.Id = 10;
            this.barButtonItem1.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem1.ImageOptions.SvgImage");
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += this.barButtonItem1_ItemClick;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.groupControl2);
            base.Controls.Add(this.splitterControl1);
            base.Controls.Add(this.groupControl1);
            base.Controls.Add(this.progressPanel1);
            base.Controls.Add(this.barDockControlLeft);
            base.Controls.Add(this.barDockControlRight);
            base.Controls.Add(this.barDockControlBottom);
            base.Controls.Add(this.barDockControlTop);
            base.Name = "TradeLogPan";
            base.Size = new Size(831, 374);
            this.barManagerMain.EndInit();
            this.repositoryItemTextEdit1.EndInit();
            this.repositoryItemTextEdit2.EndInit();
            this.repositoryItemTextEdit3.EndInit();
            this.repositoryItemTextEdit4.EndInit();
            this.repositoryItemTextEdit5.EndInit();
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.groupControl2.EndInit();
            this.barManagerFiles.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        /// <summary>
        /// Does nothing when GetFocusedData is null, for example when the grid has no rows.
        /// </summary>
        private async void GridFiles_DoubleClick(object sender, EventArgs e)
        {
            if (this.gridFiles.GetFocusedData != null)
            {
                await this.ShowCheckedTradesAsync();
            }
        }
        private async void BtnSelectFolder_ItemClick(object sender, ItemClickEventArgs e)
        {
            // When AppCore.IsTaiWanPublic is true, only a message is shown and no folder is read.
            if (AppCore.IsTaiWanPublic)
            {
                AppCore.ShowMsg("", false, null);
            }
            else
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.Description = "请选择日志所在文件夹";
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string foldPath = folderBrowserDialog.SelectedPath;
                    this.progressPanel1.Visible = true;
                    // Running Start on the thread pool keeps the UI responsive while the directory
                    // is listed. After the await the code is back on the UI thread, so it can
                    // touch progressPanel1 directly.
                    await Task.Run(new Func<Task>(() => this.Start(foldPath)));
                    this.progressPanel1.Visible = false;
                    // Resets the caption that Start changed.
                    this.SetProgressCaption("Loading....");
                }
            }
        }
        private async void BtnShowCheckedTradeDatas_ItemClick(object sender, ItemClickEventArgs e)
        {
            await this.ShowCheckedTradesAsync();
        }
        /// <summary>
        /// Shared by the double-click and the button, so both paths show and hide the progress
        /// panel the same way.
        /// </summary>
        private async Task ShowCheckedTradesAsync()
        {
            this.progressPanel1.Visible = true;
            await Task.Run(new Func<Task>(this.ReadCheckedTrades));
            this.progressPanel1.Visible = false;
        }
    }
}
