/*
 * Keeps a table of reward settings in the gmtool_2021 database and, once started, delivers the due
 * ones to online game characters as in-game mail plus credit and point top-ups. On load the
 * control creates the settings and log tables if needed and fills the grid. Toolbar and popup
 * items add, edit, delete or reset the checked rows. The start button runs a background loop that
 * copies the grid rows on the UI thread and handles each setting whose send time is reached. For
 * each one it stamps the day it ran, writes a log row, and keeps going until runFlag no longer
 * holds the value it captured at launch.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using DevExpressEx.Grids;
using GMTool.Models;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.UI;
using GMTool.Properties;
using GMTool.UI.ScriptSetting;
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.OnlineSendPostal
{
	public class OnLineSendPostaSettingEx : XtraUserControl
	{
		public OnLineSendPostaSettingEx()
		{
			// gridEx is built in its field initializer and only joins the control tree here, after
			// the designer controls are in place.
			this.InitializeComponent();
			base.Controls.Add(this.gridEx);
			base.Load += this.OnLineSendPostaSettingEx_Load;
			// Hands the designer popup menu to the grid, so the grid can show the refresh, edit,
			// delete-checked and reset items for its rows.
			this.gridEx.PoupMenuEx = this.popupMenu1;
			// Edit and delete-checked are wired here, while add, reset, refresh and start are
			// wired inside InitializeComponent; wiring a handler in both places would make it run
			// twice.
			this.BarEditItem.ItemClick += this.BarEditItem_ItemClick;
			this.BarDeleteCheckedItem.ItemClick += this.BarDeleteCheckedItem_ItemClick;
		}

		private void BarEditItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Nothing happens without a focused row; the dialog edits that row's object in update
			// mode, and the grid refreshes only on OK.
			if (this.gridEx.GetFocusedData != null)
			{
				FormAddonLineSendPostalSetting form = new FormAddonLineSendPostalSetting
				{
					StartPosition = FormStartPosition.CenterParent,
					IsUpdate = true,
					Item = this.gridEx.GetFocusedData
				};
				if (form.ShowDialog() == DialogResult.OK)
				{
					this.gridEx.RefDatas();
				}
			}
		}

		private void SetLoading(bool isLoading)
		{
			// Disables the whole control while progressPanel1 covers the middle area;
			// SetLoading(false) re-enables it.
			base.Enabled = !isLoading;
			this.progressPanel1.Visible = isLoading;
		}

		private void BarAddItems_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormAddonLineSendPostalSetting form = new FormAddonLineSendPostalSetting
			{
				StartPosition = FormStartPosition.CenterParent
			};
			if (form.ShowDialog() == DialogResult.OK)
			{
				// The new setting is taken from the dialog's Item and appended to the grid; this
				// handler itself does not write it to the database.
				this.gridEx.AddData(form.Item);
			}
		}

		private void SetRunning(bool isRunning)
		{
			this.progressPanel2.Visible = isRunning;
			// The caption is also the running state: BtnStart_Click compares it with the start
			// caption to choose start or stop, so the literals here and there must stay identical.
			this.BtnStart.Text = isRunning ? "停止" : "启动";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a top toolbar with the add item, a bottom status bar, a bottom panel
		/// with the start button and running indicator, and progressPanel1 filling the middle as
		/// the busy overlay. Item Ids 0 to 4 stay below MaxItemId 5. BarRefGrid reads its image
		/// from the resource key barButtonItem1, not from its own name.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OnLineSendPostaSettingEx));
			this.barManager1 = new BarManager(this.components);
			this.barTools = new DevExpress.XtraBars.Bar();
			this.BarAddItems = new BarButtonItem();
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			this.BarEditItem = new BarButtonItem();
			this.BarDeleteCheckedItem = new BarButtonItem();
			this.BarSetSettingIsaaaaa = new BarButtonItem();
			this.popupMenu1 = new PopupMenu(this.components);
			this.panelControl1 = new PanelControl();
			this.progressPanel2 = new ProgressPanel();
			this.BtnStart = new SimpleButton();
			this.progressPanel1 = new ProgressPanel();
			this.BarRefGrid = new BarButtonItem();
			((ISupportInitialize)this.barManager1).BeginInit();
			((ISupportInitialize)this.popupMenu1).BeginInit();
			((ISupportInitialize)this.panelControl1).BeginInit();
			this.panelControl1.SuspendLayout();
			base.SuspendLayout();
			// barManager1
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.barTools, this.bar1 });
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new BarItem[] { this.BarAddItems, this.BarEditItem, this.BarDeleteCheckedItem, this.BarSetSettingIsaaaaa, this.BarRefGrid });
			this.barManager1.MaxItemId = 5;
			this.barManager1.StatusBar = this.bar1;
			// barTools
			this.barTools.BarName = "Tools";
			this.barTools.DockCol = 0;
			this.barTools.DockRow = 0;
			this.barTools.DockStyle = BarDockStyle.Top;
			this.barTools.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.BarAddItems, BarItemPaintStyle.CaptionGlyph) });
			this.barTools.OptionsBar.AllowQuickCustomization = false;
			this.barTools.OptionsBar.DrawDragBorder = false;
			this.barTools.OptionsBar.RotateWhenVertical = false;
			this.barTools.OptionsBar.UseWholeRow = true;
			this.barTools.Text = "Tools";
			// BarAddItems
			this.BarAddItems.Caption = "添加发放方案";
			this.BarAddItems.Id = 0;
			this.BarAddItems.ImageOptions.Image = Resources.VSO_Add_thinLightGrayHalo_16x;
			this.BarAddItems.Name = "BarAddItems";
			this.BarAddItems.ItemClick += this.BarAddItems_ItemClick;
			// bar1
			this.bar1.BarName = "Status bar";
			this.bar1.CanDockStyle = BarCanDockStyle.Bottom;
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = BarDockStyle.Bottom;
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			this.bar1.Text = "Status bar";
			// barDockControlTop
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new Size(926, 28);
			// barDockControlBottom
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(0, 455);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new Size(926, 18);
			// barDockControlLeft
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 28);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new Size(0, 427);
			// barDockControlRight
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(926, 28);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new Size(0, 427);
			// BarEditItem
			this.BarEditItem.Caption = "编辑";
			this.BarEditItem.Id = 1;
			this.BarEditItem.ImageOptions.SvgImage = (SvgImage)resources.GetObject("BarEditItem.ImageOptions.SvgImage");
			this.BarEditItem.Name = "BarEditItem";
			// BarDeleteCheckedItem
			this.BarDeleteCheckedItem.Caption = "删除选中";
			this.BarDeleteCheckedItem.Id = 2;
			this.BarDeleteCheckedItem.ImageOptions.SvgImage = (SvgImage)resources.GetObject("BarDeleteCheckedItem.ImageOptions.SvgImage");
			this.BarDeleteCheckedItem.Name = "BarDeleteCheckedItem";
			// BarSetSettingIsaaaaa
			this.BarSetSettingIsaaaaa.Caption = "设定为未发放";
			this.BarSetSettingIsaaaaa.Id = 3;
			this.BarSetSettingIsaaaaa.ImageOptions.SvgImage = (SvgImage)resources.GetObject("BarSetSettingIsaaaaa.ImageOptions.SvgImage");
			this.BarSetSettingIsaaaaa.Name = "BarSetSettingIsaaaaa";
			this.BarSetSettingIsaaaaa.ItemClick += this.BarSetSettingIsaaaaa_ItemClick;
			// popupMenu1
			this.popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(this.BarRefGrid),
				new LinkPersistInfo(this.BarEditItem),
				new LinkPersistInfo(this.BarDeleteCheckedItem, true),
				new LinkPersistInfo(this.BarSetSettingIsaaaaa, true)
			});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			// panelControl1
			this.panelControl1.Controls.Add(this.progressPanel2);
			this.panelControl1.Controls.Add(this.BtnStart);
			this.panelControl1.Dock = DockStyle.Bottom;
			this.panelControl1.Location = new Point(0, 373);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new Size(926, 82);
			this.panelControl1.TabIndex = 9;
			// progressPanel2
			this.progressPanel2.Appearance.BackColor = Color.Transparent;
			this.progressPanel2.Appearance.Options.UseBackColor = true;
			this.progressPanel2.Caption = "自动发放福利已启动 请不要退出程序";
			this.progressPanel2.Description = "到达发放时间会自动发放.....";
			this.progressPanel2.Dock = DockStyle.Fill;
			this.progressPanel2.Location = new Point(2, 2);
			this.progressPanel2.Name = "progressPanel2";
			this.progressPanel2.Size = new Size(678, 78);
			this.progressPanel2.TabIndex = 1;
			this.progressPanel2.Text = "progressPanel2";
			this.progressPanel2.Visible = false;
			// BtnStart
			this.BtnStart.Dock = DockStyle.Right;
			this.BtnStart.ImageOptions.SvgImage = (SvgImage)resources.GetObject("BtnStart.ImageOptions.SvgImage");
			this.BtnStart.Location = new Point(680, 2);
			this.BtnStart.Name = "BtnStart";
			this.BtnStart.Size = new Size(244, 78);
			this.BtnStart.TabIndex = 0;
			this.BtnStart.Text = "启动";
			this.BtnStart.Click += this.BtnStart_Click;
			// progressPanel1
			this.progressPanel1.Appearance.BackColor = Color.Transparent;
			this.progressPanel1.Appearance.Options.UseBackColor = true;
			this.progressPanel1.Dock = DockStyle.Fill;
			this.progressPanel1.Location = new Point(0, 28);
			this.progressPanel1.Name = "progressPanel1";
			this.progressPanel1.Size = new Size(926, 345);
			this.progressPanel1.TabIndex = 10;
			this.progressPanel1.Text = "progressPanel1";
			// BarRefGrid
			this.BarRefGrid.Caption = "刷新";
			this.BarRefGrid.Id = 4;
			this.BarRefGrid.ImageOptions.SvgImage = (SvgImage)resources.GetObject("barButtonItem1.ImageOptions.SvgImage");
			this.BarRefGrid.Name = "BarRefGrid";
			this.BarRefGrid.ItemClick += this.BarRefGrid_ItemClick;
			// OnLineSendPostaSettingEx
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.progressPanel1);
			base.Controls.Add(this.panelControl1);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.Name = "OnLineSendPostaSettingEx";
			base.Size = new Size(926, 473);
			((ISupportInitialize)this.barManager1).EndInit();
			((ISupportInitialize)this.popupMenu1).EndInit();
			((ISupportInitialize)this.panelControl1).EndInit();
			this.panelControl1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Deletes all checked settings in one command and removes them from the grid only when at
		/// least one row was affected. Errors go to the status display and leave the grid
		/// unchanged, and the overlay is hidden on every path.
		/// </summary>
		private async void BarDeleteCheckedItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.progressPanel1.Visible = true;
			if (this.gridEx.GetCheckedDatas().Count > 0)
			{
				try
				{
					SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
					int count = await db.Deleteable<OnLineSendSetting>(this.gridEx.GetCheckedDatas()).ExecuteCommandAsync();
					if (count > 0)
					{
						this.gridEx.DeleteCheckRow();
					}
				}
				catch (Exception ex)
				{
					AppCore.ShowStatus(ex.Message, true, null);
				}
			}
			this.progressPanel1.Visible = false;
		}

		private async void OnLineSendPostaSettingEx_Load(object sender, EventArgs e)
		{
			this.SetLoading(true);
			// LoadData runs on a worker thread. If it returns false the overlay is removed but the
			// control stays disabled, so none of its commands can be used.
			if (!await Task.Run(() => this.LoadData()))
			{
				this.SetLoading(false);
				base.Enabled = false;
				return;
			}
			// Column names handed to SetColumnsVis together with the flags below; the null values
			// are passed as they stand.
			Dictionary<string, string> columns = new Dictionary<string, string>
			{
				{ "Checked", null },
				{ "SendStyle", null },
				{ "SendTimeStr", null },
				{ "IsSend", null },
				{ "IsDayCycle", null },
				{ "IsSendOnLineCharacs", null },
				{ "IsSendHeaven", null },
				{ "CheckDummy", null }
			};
			this.gridEx.SetColumnsVis(columns, true, false, true);
			this.SetLoading(false);
		}

		private async Task<bool> LoadData()
		{
			try
			{
				SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
				// InitTables creates the settings and log tables when they are absent, with 200 as
				// the default string length. It runs on every load, before the query.
				db.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(OnLineSendSetting));
				db.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(OnLineSendPostalLog));
				// Sets the connection character set before reading, as the refresh handler and the
				// log insert in Start also do.
				await db.Ado.ExecuteCommandAsync("set names latin1");
				List<OnLineSendSetting> datas = await db.Queryable<OnLineSendSetting>().ToListAsync();
				this.gridEx.SetDatas(datas);
				return true;
			}
			catch (Exception ex)
			{
				AppCore.ShowStatus(ex.Message, true, null);
				// False keeps the control disabled in OnLineSendPostaSettingEx_Load; the error
				// text is shown instead.
				return false;
			}
		}

		private async void BarSetSettingIsaaaaa_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.progressPanel1.Visible = true;
			if (this.gridEx.GetCheckedDatas().Count > 0)
			{
				try
				{
					SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
					List<OnLineSendSetting> settings = this.gridEx.GetCheckedDatas();
					foreach (OnLineSendSetting setting in settings)
					{
						// Moves SendDay of each checked setting 100 days back, overwriting the
						// date Start stamps after a delivery. The grid refreshes only if the
						// update touched a row.
						setting.SendDay = DateTime.Now.AddDays(-100.0);
					}
					int count = await db.Updateable<OnLineSendSetting>(settings).ExecuteCommandAsync();
					if (count > 0)
					{
						this.gridEx.RefDatas();
					}
				}
				catch (Exception ex)
				{
					AppCore.ShowStatus(ex.Message, true, null);
				}
			}
			this.progressPanel1.Visible = false;
		}

		private async void BtnStart_Click(object sender, EventArgs e)
		{
			if (this.BtnStart.Text == "启动")
			{
				// With no rows there is nothing to deliver, so the loop is not started.
				if (this.gridEx.RowCount == 0)
				{
					AppCore.ShowMsg("", true, null);
					return;
				}
				// Each start gets a new token, e.g. the first start stores 1, a stop stores 0, and
				// the next start stores 2. A loop still holding 1 then sees a mismatch and ends,
				// even when the user restarts before it wakes.
				this.runFlag = new IntPtr(++this.runs);
				this.SetRunning(true);
				// The handler stays suspended while the loop runs; stopping does not wait for it,
				// and the caption returns to start at once.
				await Task.Run(() => this.Start());
			}
			else
			{
				// Zero no longer matches the running loop's captured token, so the loop ends at
				// its next check, after any pending Task.Delay finishes.
				this.runFlag = IntPtr.Zero;
				this.SetRunning(false);
			}
		}

		private async Task Start()
		{
			// The loop checks runFlag against this captured token both at the while and before
			// each setting.
			IntPtr flag = this.runFlag;
			while (this.runFlag == flag)
			{
				Console.WriteLine("启动成功");
				// Rows are read on the UI thread through Invoke and copied into a list, so grid
				// refreshes during the pass do not disturb the foreach.
				List<OnLineSendSetting> settings = (List<OnLineSendSetting>)this.Invoke(new Func<List<OnLineSendSetting>>(() => this.gridEx.GetAllDatas().ToList()));
				foreach (OnLineSendSetting setting in settings)
				{
					if (this.runFlag != flag)
					{
						break;
					}
					try
					{
						// Settings that are not due are skipped with no database work and no
						// delay.
						if (!setting.IsReachSendTime)
						{
							Console.WriteLine("没到发送时间");
							continue;
						}
						// Seeded from a fresh GUID hash so Random instances created in quick
						// succession do not share a seed.
						Random random = new Random(Guid.NewGuid().GetHashCode());
						StringBuilder mess = new StringBuilder(string.Format("{0}  福利发放日志:\r\n", setting.SendTime.TimeOfDay));
						SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
						// The default style draws from shared item pools selected by item style;
						// the else branch uses only items whose FromId equals this setting's Id.
						if (setting.SendStyle == OnLineSendStyle.默认)
						{
							if (setting.IsSendOnLineCharacs)
							{
								List<GameItem> items = await db.Queryable<GameItem>().Where(it => it.ItemStyle == GameItemStyle.在线福利).ToListAsync();
								if (items == null || items.Count == 0)
								{
									mess.AppendLine("在线福利发放失败：尚未设置在线福利道具！");
								}
								else
								{
									if (setting.DayPostalStyle1 != DayPostalStyle.全部发放)
									{
										// Picks with replacement, e.g. SendNumber1 = 3 from 2
										// items gives 3 picks that may repeat. Each pick is
										// cloned, so repeats are separate objects.
										List<GameItem> picked = new List<GameItem>();
										int max = items.Count;
										for (int n = 0; n < setting.SendNumber1; n++)
										{
											GameItem item = items[random.Next(0, max)];
											picked.Add(item.Clone() as GameItem);
										}
										items = picked;
									}
									// Online characters are fetched anew for each reward kind,
									// then filtered to the inclusive range Lev1 to Lev2, e.g. 10
									// and 60 keep levels 10 through 60.
									List<CharacAllData> characs = await new DnfCommon(null).SearchCharacsAsync(SearchUserType.在线角色, "", setting.CheckDummy);
									if (characs.Count == 0)
									{
										mess.AppendLine("在线福利发送失败：当前没有角色在线无法发送！");
									}
									else
									{
										// Loops over a copy so characters can be removed from
										// characs during the loop.
										foreach (CharacAllData charac in characs.ToArray())
										{
											if (charac.lev < setting.Lev1 || charac.lev > setting.Lev2)
											{
												characs.Remove(charac);
											}
										}
										if (characs == null || characs.Count == 0)
										{
											mess.AppendLine("在线福利发送失败：当前没有符合条件的角色在线！");
										}
										else
										{
											mess.AppendLine("在线福利如下：");
											await this.Send(characs, items, setting, db, setting.SendTitle1, setting.SendText1, mess);
										}
									}
								}
							}
							if (setting.IsSendHeaven)
							{
								List<GameItem> items = await db.Queryable<GameItem>().Where(it => it.ItemStyle == GameItemStyle.天选之人).ToListAsync();
								if (items == null || items.Count == 0)
								{
									mess.AppendLine("天选之人福利发放失败：尚未设置天选之人福利道具！");
								}
								else
								{
									if (setting.DayPostalStyle2 != DayPostalStyle.全部发放)
									{
										List<GameItem> picked = new List<GameItem>();
										int max = items.Count;
										for (int n = 0; n < setting.SendNumber2; n++)
										{
											GameItem item = items[random.Next(0, max)];
											picked.Add(item.Clone() as GameItem);
										}
										items = picked;
									}
									List<CharacAllData> characs = await new DnfCommon(null).SearchCharacsAsync(SearchUserType.在线角色, "", setting.CheckDummy);
									if (characs.Count == 0)
									{
										mess.AppendLine("天选之人福利发放失败：当前没有角色在线无法挑选天选之人！");
									}
									else
									{
										foreach (CharacAllData charac in characs.ToArray())
										{
											if (charac.lev < setting.Lev1 || charac.lev > setting.Lev2)
											{
												characs.Remove(charac);
											}
										}
										if (characs == null || characs.Count == 0)
										{
											mess.AppendLine("天选之人福利发放失败：当前没有符合条件的角色在线！");
										}
										else
										{
											List<CharacAllData> winners = new List<CharacAllData>();
											int count = characs.Count;
											mess.Append("\r\n天选之人获得者：");
											for (int n = 0; n < setting.SendHeavenNumber && n < count; n++)
											{
												// Draws without replacement: with 5 characters and
												// SendHeavenNumber 3, the picks come from indexes
												// 0–4, 0–3 and then 0–2, each winner removed. The
												// loop stops at the smaller of the two counts.
												int pick = random.Next(0, count - n);
												CharacAllData winner = characs[pick].Clone() as CharacAllData;
												characs.RemoveAt(pick);
												mess.Append(winner.charac_name + "|");
												winners.Add(winner);
											}
											mess.AppendLine("天选之人福利如下：");
											await this.Send(winners, items, setting, db, setting.SendTitle2, setting.SendText2, mess);
										}
									}
								}
							}
						}
						else
						{
							if (setting.IsSendOnLineCharacs)
							{
								// Custom online items are all sent; unlike the other three
								// branches, no random picking by a DayPostalStyle is applied here.
								List<GameItem> items = await db.Queryable<GameItem>().Where(it => it.FromId == setting.Id).Where(it => it.ItemStyle == GameItemStyle.在线福利自定义).ToListAsync();
								if (items == null || items.Count == 0)
								{
									mess.AppendLine("在线福利发放失败：尚未设置在线福利道具！");
								}
								else
								{
									List<CharacAllData> characs = await new DnfCommon(null).SearchCharacsAsync(SearchUserType.在线角色, "", setting.CheckDummy);
									if (characs.Count == 0)
									{
										mess.AppendLine("在线福利发送失败：当前没有角色在线无法发送！");
									}
									else
									{
										foreach (CharacAllData charac in characs.ToArray())
										{
											if (charac.lev < setting.Lev1 || charac.lev > setting.Lev2)
											{
												characs.Remove(charac);
											}
										}
										if (characs == null || characs.Count == 0)
										{
											mess.AppendLine("在线福利发放失败：当前没有符合条件的角色在线！");
										}
										else
										{
											mess.AppendLine("在线福利内容如下：");
											await this.Send(characs, items, setting, db, setting.SendTitle1, setting.SendText1, mess);
										}
									}
								}
							}
							if (setting.IsSendHeaven)
							{
								List<GameItem> items = await db.Queryable<GameItem>().Where(it => it.FromId == setting.Id).Where(it => it.ItemStyle == GameItemStyle.天选之人自定义).ToListAsync();
								if (items == null || items.Count == 0)
								{
									mess.AppendLine("天选之人福利发放失败：尚未设置天选之人福利道具！");
								}
								else
								{
									if (setting.DayPostalStyle2 != DayPostalStyle.全部发放)
									{
										List<GameItem> picked = new List<GameItem>();
										int max = items.Count;
										for (int n = 0; n < setting.SendNumber2; n++)
										{
											GameItem item = items[random.Next(0, max)];
											picked.Add(item.Clone() as GameItem);
										}
										items = picked;
									}
									List<CharacAllData> characs = await new DnfCommon(null).SearchCharacsAsync(SearchUserType.在线角色, "", setting.CheckDummy);
									if (characs.Count == 0)
									{
										mess.AppendLine("天选之人福利发放失败：当前没有角色在线无法挑选天选之人！");
									}
									else
									{
										foreach (CharacAllData charac in characs.ToArray())
										{
											if (charac.lev < setting.Lev1 || charac.lev > setting.Lev2)
											{
												characs.Remove(charac);
											}
										}
										if (characs == null || characs.Count == 0)
										{
											mess.AppendLine("天选之人福利发放失败：当前没有符合条件的角色在线！");
										}
										else
										{
											List<CharacAllData> winners = new List<CharacAllData>();
											int count = characs.Count;
											mess.Append("\r\n天选之人获得者：");
											for (int n = 0; n < setting.SendHeavenNumber && n < count; n++)
											{
												int pick = random.Next(0, count - n);
												CharacAllData winner = characs[pick].Clone() as CharacAllData;
												characs.RemoveAt(pick);
												mess.Append(winner.charac_name + "|");
												winners.Add(winner);
											}
											mess.AppendLine("天选之人福利内容如下：");
											await this.Send(winners, items, setting, db, setting.SendTitle2, setting.SendText2, mess);
										}
									}
								}
							}
						}
						// Stamped after both reward kinds even when they only logged a failure,
						// and saved before the log row is written.
						setting.SendDay = DateTime.Now.Date;
						await db.Updateable<OnLineSendSetting>(setting).ExecuteCommandAsync();
						AppCore.ShowStatus(mess.ToString(), false, null);
						OnLineSendPostalLog log = new OnLineSendPostalLog
						{
							Mess = mess.ToString().GbkToLatin1New(),
							SendTime = DateTime.Now
						};
						// The log text goes through GbkToLatin1New and is inserted after the
						// connection is switched to latin1, matching how LoadData reads.
						await db.Ado.ExecuteCommandAsync("set names latin1");
						await db.Insertable<OnLineSendPostalLog>(log).ExecuteCommandAsync();
						// RefDatas touches the grid, so it is marshalled to the UI thread.
						this.Invoke(new MethodInvoker(this.gridEx.RefDatas));
						// Ten seconds between settings that were delivered.
						await Task.Delay(10000);
					}
					catch (Exception ex)
					{
						// Any error, including an OverflowException from the checked sums in Send,
						// drops the rest of this setting and moves on. SendDay stays unchanged
						// when the error comes before it is stamped.
						AppCore.ShowStatus("发放福利板块内部错误02：" + ex.Message, false, null);
					}
				}
				// Thirty seconds between passes over the grid.
				await Task.Delay(30000);
			}
		}

		/// <summary>
		/// Appends each item's name to mess, merges the items' mail entries, sends them to every
		/// given character, and then tops up credits and points when their totals are positive.
		/// </summary>
		private async Task Send(List<CharacAllData> characs, List<GameItem> gameItems, OnLineSendSetting setting, SqlSugarClient db, string sendTitle, string sendText, StringBuilder mess)
		{
			List<PostalSend> postals = new List<PostalSend>();
			int cre = 0;
			int point = 0;
			int money = 0;
			foreach (GameItem item in gameItems)
			{
				mess.AppendLine(item.CdkName);
				// Checked sums throw on overflow rather than wrap; Start's catch reports it.
				cre = checked(cre + item.Cre);
				point = checked(point + item.Point);
				money = checked(money + item.Money);
				List<PostalSend> items = item.ToItems();
				if (items != null)
				{
					postals.AddRange(StrHelper.List_Clone<PostalSend>(items));
				}
			}
			if (postals.Count > 0)
			{
				if (money > 0)
				{
					// Money rides on the first mail entry's gold, e.g. 500 gold there plus a Money
					// total of 1000 sends 1500.
					PostalSend first = postals[0];
					first.gold = checked(first.gold + money);
				}
				PostalArrHelper helper = new PostalArrHelper
				{
					Characters = characs,
					Db = db,
					PostalDatas = postals,
					SendName = sendTitle,
					SendText = sendText
				};
				int sent = await helper.Send();
				mess.AppendLine("邮件发送成功数：" + sent.ToString());
			}
			else if (money > 0)
			{
				// With no mail entries but positive money, a single gold-only mail is sent.
				postals.Add(new PostalSend { gold = money });
				PostalArrHelper helper = new PostalArrHelper
				{
					Characters = characs,
					Db = db,
					PostalDatas = postals,
					SendName = sendTitle,
					SendText = sendText
				};
				int sent = await helper.Send();
				mess.AppendLine("邮件发送成功数：" + sent.ToString());
			}
			if (cre > 0 || point > 0)
			{
				// One UID per character, so characters that share a UID put it in the list more
				// than once.
				List<string> uids = characs.Select(it => it.UID.ToString()).ToList();
				bool result = await new DnfCommon(db).CreaAdds(uids, cre, point);
				mess.AppendLine(string.Format("点券/代币充值结果:{0}", result));
			}
		}

		/// <summary>
		/// Runs the same query as LoadData, but without creating tables or showing the overlay; on
		/// error the grid keeps its rows.
		/// </summary>
		private async void BarRefGrid_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
				await db.Ado.ExecuteCommandAsync("set names latin1");
				List<OnLineSendSetting> datas = await db.Queryable<OnLineSendSetting>().ToListAsync();
				this.gridEx.SetDatas(datas);
			}
			catch (Exception ex)
			{
				AppCore.ShowStatus(ex.Message, true, null);
			}
		}

		/// <summary>
		/// The grid instance is shared by every handler and read from the worker loop through
		/// Invoke.
		/// </summary>
		private GridEx<OnLineSendSetting> gridEx = new GridEx<OnLineSendSetting>
		{
			Dock = DockStyle.Fill
		};

		/// <summary>
		/// Token the start loop compares with its captured copy; zero means stopped.
		/// </summary>
		private IntPtr runFlag = IntPtr.Zero;

		/// <summary>
		/// Counter whose incremented value becomes the next token.
		/// </summary>
		private int runs;

		private IContainer components = null;

		private BarManager barManager1;

		private DevExpress.XtraBars.Bar barTools;

		private BarButtonItem BarAddItems;

		private DevExpress.XtraBars.Bar bar1;

		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		private BarButtonItem BarEditItem;

		private BarButtonItem BarDeleteCheckedItem;

		private BarButtonItem BarSetSettingIsaaaaa;

		private PopupMenu popupMenu1;

		private PanelControl panelControl1;

		private SimpleButton BtnStart;

		private ProgressPanel progressPanel2;

		private ProgressPanel progressPanel1;

		private BarButtonItem BarRefGrid;
	}
}
