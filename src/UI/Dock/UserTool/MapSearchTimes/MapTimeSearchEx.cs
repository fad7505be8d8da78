/*
 * Builds a docked control for finding characters by dungeon clear time and muting the accounts
 * behind the rows the user checks. One of two searches, by filters or by the character checked in
 * the main form's grid, runs a SQL query on a worker thread. LoadMapTimesAsync splits each result
 * row into per-map records and groups them by map ID in mapDatas. The left grid then lists one
 * entry per map, and focusing an entry shows that map's records in gridEx1. A right-click menu on
 * gridEx1 mutes the accounts of the checked records.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.MapSearchTimes.Data;
using GMTool.UI.Exui;
using GMTool.UI.Exui.Grids;
using GMTool.UI.Exui.SearchItemDataUI;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.MapSearchTimes
{
	public class MapTimeSearchEx : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Grid row for the map list; MapName looks the ID up in the loaded game data, so ID 100
		/// with name "X" shows "X(100)", while a missing or empty name shows just "100".
		/// </summary>
		private class MapNameData
		{
			public int MapID
			{
				get;
				set;
			}

			public string MapName
			{
				get
				{
					if (AppCore.CurrentGameData.MapDatas.ContainsKey(MapID))
					{
						string text = AppCore.CurrentGameData.MapDatas[MapID];
						if (!string.IsNullOrEmpty(text))
						{
							return $"{text}({MapID})";
						}
						return MapID.ToString();
					}
					return MapID.ToString();
				}
			}
		}

		/// <summary>
		/// Set in the constructor, so it points to the most recently created instance.
		/// </summary>
		public static MapTimeSearchEx Forms;

		/// <summary>
		/// Replaced by each search before its query runs; the filter search fills it from the
		/// inputs, the character search with fixed wide values.
		/// </summary>
		public CmdMapTimeSearch Cmd;

		/// <summary>
		/// Map ID to its per-map records. LoadMapTimesAsync clears and fills it on a worker thread,
		/// and the map list's focus handler reads it on the UI thread.
		/// </summary>
		private readonly Dictionary<int, List<MapData>> mapDatas = new Dictionary<int, List<MapData>>();

		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraBars.Navigation.OfficeNavigationBar NavBarTop;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem1;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem2;
		private DevExpress.XtraTab.XtraTabControl TabTop;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private TextNumber textMapTimeSearchDay;
		private DevExpress.XtraEditors.SimpleButton BtnSearchMapCmd;
		private TextNumber textMapTime;
		private DevExpress.XtraEditors.ComboBoxEdit ComMapSearchTimeStyle;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.ButtonEdit BtnSelectMapID;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.SimpleButton BtnSearchMapTimeCharacName;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraGrid.GridControl gridMapName;
		private GridView gridViewMapName;
		private GridColumn gridColumn12;
		private DevExpress.XtraEditors.SplitterControl splitterControl1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
		private GridEx gridEx1;
		private PopupMenu popupMenu1;
		private BarButtonItem BarPunsCheckCharac;
		private BarManager barManager1;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;

		public MapTimeSearchEx()
		{
			Forms = this;
			InitializeComponent();
			// The first item is selected before the handler is attached, so the handler does not
			// run for this initial selection.
			NavBarTop.SelectedItem = NavBarTop.Items[0];
			NavBarTop.SelectedItemChanged += NavBarTop_SelectedItemChanged;
			gridEx1.View.MouseUp += GridView_MouseUp;
		}

		private void GridView_MouseUp(object sender, MouseEventArgs e)
		{
			// Opens the menu at the screen cursor position, and only for a right-click with no
			// modifier keys held.
			if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None)
			{
				Point vP = new Point(Cursor.Position.X, Cursor.Position.Y);
				popupMenu1.ShowPopup(vP);
			}
		}

		private void NavBarTop_SelectedItemChanged(object sender, DevExpress.XtraBars.Navigation.NavigationBarItemEventArgs e)
		{
			// Only the first nav item's text selects page 0; any other item selects page 1. TabTop
			// hides its headers, so this is the only way to switch pages.
			TabTop.SelectedTabPageIndex = ((e.Item.Text == "条件查询") ? 0 : 1);
		}

		private void BtnSelectMapID_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// The dialog is limited to the map item style; the chosen item's code becomes the map
			// ID that the filter search reads.
			FormSelectPostalItem formSelectPostalItem = new FormSelectPostalItem
			{
				StartPosition = FormStartPosition.CenterParent,
				Text = "双击副本 选择代码",
				ShowPostalPan = false,
				ItemStyle = PvfItemStyle.副本
			};
			if (formSelectPostalItem.ShowDialog() == DialogResult.OK)
			{
				BtnSelectMapID.Text = formSelectPostalItem.SelectedItem.ItemCode.ToString();
			}
			formSelectPostalItem.Dispose();
		}

		private async void BtnSearchMapCmd_Click(object sender, EventArgs e)
		{
			int mapDay = SqlSugar.UtilConvert.ObjToInt(textMapTimeSearchDay.Text);
			if (mapDay <= 0)
			{
				AppCore.ShowMsg("");
				return;
			}
			int id = SqlSugar.UtilConvert.ObjToInt(BtnSelectMapID.Text);
			// ObjToInt gives 0 for empty text, so an empty field becomes -1, which the character
			// search also uses for every map.
			id = ((id == 0) ? (-1) : id);
			Cmd = new CmdMapTimeSearch
			{
				Ss = SqlSugar.UtilConvert.ObjToInt(textMapTime.Text),
				MapId = id,
				MapGridType = (MapGrid)Enum.Parse(typeof(MapGrid), ComMapSearchTimeStyle.Text)
			};
			if (Cmd.Ss <= 0)
			{
				textMapTime.Focus();
				AppCore.ShowMsg("");
				return;
			}
			// Start of the login window: the current time shifted by -mapDay through StrHelper,
			// cut to the start of that day.
			string strDay = Convert.ToDateTime(StrHelper.GetTimeAddNumber(StrHelper.GetTime(), -mapDay)).ToString("yyyy-MM-dd ") + "00:00:00";
			string sql = "set names latin1; select B.best_clear_time,A.charac_no,C.charac_name,C.lev,C.job,C.grow_type,A.last_play_time,D.accountname,D.UID from taiwan_cain.charac_stat A join taiwan_cain.charac_option B on B.charac_no = A.charac_no join taiwan_cain.charac_info C on C.charac_no=A.charac_no join d_taiwan.accounts D on D.UID = C.m_id where A.last_play_time > '" + strDay + "'";
			// Both grids are emptied before the control is disabled, so results from the last
			// search never stay on screen during a new one.
			SetMapNameDatas(null);
			SetDetailDatas(null);
			SetBusy(1);
			// Task.Run unwraps the returned task, so SetBusy(0) runs only after the whole load
			// finishes.
			await Task.Run(delegate
			{
				return LoadMapTimesAsync(sql);
			});
			SetBusy(0);
		}

		private async void BtnSearchMapTimeCharacName_Click(object sender, EventArgs e)
		{
			// Reads the row checked in the main form's character grid; the search needs one.
			CharacAllData checkData = AppCore.MainForm.DockUser.characGridEx1.CheckData;
			if (checkData == null)
			{
				AppCore.ShowMsg("");
				return;
			}
			Cmd = new CmdMapTimeSearch
			{
				MapGridType = MapGrid.所有难度,
				MapId = -1,
				Ss = 999999
			};
			string sql = $"set names latin1; select B.best_clear_time,A.charac_no,C.charac_name,C.lev,C.job,C.grow_type,A.last_play_time,D.accountname,D.UID from taiwan_cain.charac_stat A join taiwan_cain.charac_option B on B.charac_no = A.charac_no join taiwan_cain.charac_info C on C.charac_no=A.charac_no join d_taiwan.accounts D on D.UID = C.m_id where C.charac_no = '{checkData.charac_no}'";
			SetMapNameDatas(null);
			SetDetailDatas(null);
			SetBusy(1);
			await Task.Run(delegate
			{
				return LoadMapTimesAsync(sql);
			});
			SetBusy(0);
		}

		/// <summary>
		/// Takes the query as object and casts it to string. Errors only show a message, so
		/// mapDatas may be left partly filled and the map list keeps the null set before the
		/// search.
		/// </summary>
		private async Task LoadMapTimesAsync(object sql)
		{
			mapDatas.Clear();
			try
			{
				SqlSugarClient sqlClient = AppCore.NowSql.Db(Database.d_taiwan, null);
				List<MapData> rows = await sqlClient.Ado.SqlQueryAsync<MapData>((string)sql);
				foreach (MapData row in rows)
				{
					// One query row expands into one record per map, and these are grouped by the
					// record's MapID.
					List<MapData> rowMaps = row.SplitByMap();
					foreach (MapData map in rowMaps)
					{
						if (mapDatas.ContainsKey(map.MapID))
						{
							mapDatas[map.MapID].Add(map);
						}
						else
						{
							mapDatas.Add(map.MapID, new List<MapData>
							{
								map
							});
						}
					}
				}
				List<MapNameData> mapNames = new List<MapNameData>();
				// A snapshot of the keys becomes one MapNameData per map.
				foreach (int mapId in mapDatas.Keys.ToList())
				{
					mapNames.Add(new MapNameData
					{
						MapID = mapId
					});
				}
				SetMapNameDatas(mapNames);
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message);
			}
		}

		private void SetDetailDatas(object obj)
		{
			gridEx1.SetDatas(obj);
		}

		private void SetMapNameDatas(object obj)
		{
			// Called from the worker thread after a load, so the assignment is sent to the UI
			// thread.
			if (InvokeRequired)
			{
				Invoke((MethodInvoker)delegate
				{
					gridMapName.DataSource = obj;
				});
			}
			else
			{
				gridMapName.DataSource = obj;
			}
		}

		/// <summary>
		/// Nonzero shows the progress panel and disables the whole control; zero reverses both.
		/// </summary>
		private void SetBusy(byte vis)
		{
			progressPanel1.Visible = (vis != 0);
			base.Enabled = (vis == 0);
		}

		private void MapTimeSearchEx_Load(object sender, EventArgs e)
		{
			gridEx1.ShowColumnHeaders = true;
			gridEx1.ShowSearchPanel = false;
			// The Checked and Img columns go straight onto the view at 15 pixels wide; the rest go
			// through AddColumns.
			gridEx1.View.Columns.Add(new GridColumnEx
			{
				FieldName = "Checked",
				AllowEdit = false,
				Width = 15,
				HAlignment = DevExpress.Utils.HorzAlignment.Default,
				Visible = true
			});
			gridEx1.View.Columns.Add(new GridColumnEx
			{
				FieldName = "Img",
				AllowEdit = false,
				Width = 15,
				HAlignment = DevExpress.Utils.HorzAlignment.Default,
				Visible = true
			});
			gridEx1.AddColumns(new GridColumnEx
			{
				FieldName = "charac_name",
				AllowEdit = false,
				HAlignment = DevExpress.Utils.HorzAlignment.Center,
				Caption = "角色名",
				Width = 150
			}, new GridColumnEx
			{
				FieldName = "JobStr",
				AllowEdit = false,
				HAlignment = DevExpress.Utils.HorzAlignment.Center,
				Caption = "职业",
				Visible = true,
				Width = 150
			}, new GridColumnEx
			{
				FieldName = "lev",
				AllowEdit = false,
				HAlignment = DevExpress.Utils.HorzAlignment.Center,
				Caption = "lv",
				Visible = true,
				Width = 60
			}, new GridColumnEx
			{
				FieldName = "A1Str",
				AllowEdit = false,
				HAlignment = DevExpress.Utils.HorzAlignment.Center,
				Caption = "普通级",
				Visible = true,
				Width = 250
			}, new GridColumnEx
			{
				FieldName = "A2Str",
				AllowEdit = false,
				HAlignment = DevExpress.Utils.HorzAlignment.Center,
				Caption = "冒险级",
				Width = 250,
				Visible = true
			}, new GridColumnEx
			{
				FieldName = "A3Str",
				AllowEdit = false,
				HAlignment = DevExpress.Utils.HorzAlignment.Center,
				Caption = "王者级",
				Width = 250,
				Visible = true
			}, new GridColumnEx
			{
				FieldName = "A4Str",
				AllowEdit = false,
				HAlignment = DevExpress.Utils.HorzAlignment.Center,
				Caption = "地域级",
				Width = 250,
				Visible = true
			}, new GridColumnEx
			{
				FieldName = "A5Str",
				AllowEdit = false,
				HAlignment = DevExpress.Utils.HorzAlignment.Center,
				Caption = "英雄级",
				Width = 200,
				Visible = true
			}, new GridColumnEx
			{
				FieldName = "PayTime",
				AllowEdit = false,
				HAlignment = DevExpress.Utils.HorzAlignment.Center,
				Caption = "最后登陆",
				Width = 400,
				Visible = true
			});
			gridEx1.View.KeyDown += delegate(object vs, KeyEventArgs vc)
			{
				gridEx1.CheckedAll<MapData>(vc, true);
			};
			gridEx1.View.RowClick += delegate(object vs, RowClickEventArgs vc)
			{
				gridEx1.RowClick<MapData>(vc);
			};
			// Shows the focused map's records from mapDatas, or clears the detail grid if the key
			// is absent.
			gridViewMapName.FocusedRowChanged += delegate(object vs, FocusedRowChangedEventArgs vc)
			{
				if (gridViewMapName.GetFocusedRow() is MapNameData mapNameData)
				{
					if (mapDatas.ContainsKey(mapNameData.MapID))
					{
						SetDetailDatas(mapDatas[mapNameData.MapID]);
					}
					else
					{
						SetDetailDatas(null);
					}
				}
			};
		}

		private async void BarPunsCheckCharac_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				// Nothing is muted unless at least one record is checked.
				List<MapData> checkedDatas = gridEx1.GetCheckedDatas<MapData>();
				if (checkedDatas.Count == 0)
				{
					AppCore.ShowMsg("", false);
					return;
				}
				AppCore.SetBusy(true);
				DnfCommon dnfCommon = new DnfCommon(null);
				List<int> list = new List<int>();
				// The same account can appear in many records, from several maps or characters, so
				// UIDs are deduplicated before MuteAccounts runs.
				foreach (MapData item in checkedDatas)
				{
					if (!list.Contains(item.UID))
					{
						list.Add(item.UID);
					}
				}
				await dnfCommon.MuteAccounts(list, true);
				AppCore.ShowMsg("", false);
				// On failure, the catch clears the app-wide busy state too, so it does not stay
				// set.
				AppCore.SetBusy(false);
			}
			catch (Exception exception)
			{
				AppCore.ShowMsg(exception.Message);
				AppCore.SetBusy(false);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. ComMapSearchTimeStyle only accepts list items, which feed Enum.Parse in
		/// the filter search, and the context menu item is hosted by barManager1.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapTimeSearchEx));
			NavBarTop = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
			navigationBarItem1 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			navigationBarItem2 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			TabTop = new DevExpress.XtraTab.XtraTabControl();
			xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			textMapTimeSearchDay = new TextNumber(components);
			BtnSearchMapCmd = new DevExpress.XtraEditors.SimpleButton();
			textMapTime = new TextNumber(components);
			ComMapSearchTimeStyle = new DevExpress.XtraEditors.ComboBoxEdit();
			labelControl19 = new DevExpress.XtraEditors.LabelControl();
			BtnSelectMapID = new DevExpress.XtraEditors.ButtonEdit();
			labelControl18 = new DevExpress.XtraEditors.LabelControl();
			labelControl17 = new DevExpress.XtraEditors.LabelControl();
			xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			BtnSearchMapTimeCharacName = new DevExpress.XtraEditors.SimpleButton();
			groupControl1 = new DevExpress.XtraEditors.GroupControl();
			gridMapName = new DevExpress.XtraGrid.GridControl();
			gridViewMapName = new GridView();
			gridColumn12 = new GridColumn();
			splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
			groupControl2 = new DevExpress.XtraEditors.GroupControl();
			progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
			gridEx1 = new GridEx();
			popupMenu1 = new PopupMenu(components);
			barManager1 = new BarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			BarPunsCheckCharac = new BarButtonItem();
			((System.ComponentModel.ISupportInitialize)NavBarTop).BeginInit();
			((System.ComponentModel.ISupportInitialize)TabTop).BeginInit();
			TabTop.SuspendLayout();
			xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)textMapTimeSearchDay.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)textMapTime.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)ComMapSearchTimeStyle.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)BtnSelectMapID.Properties).BeginInit();
			xtraTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
			groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridMapName).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridViewMapName).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
			groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)popupMenu1).BeginInit();
			((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
			SuspendLayout();
			// 
			// NavBarTop
			// 
			NavBarTop.AnimateItemPressing = false;
			NavBarTop.AppearanceItem.Normal.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			NavBarTop.AppearanceItem.Normal.Options.UseFont = true;
			NavBarTop.AutoSize = false;
			NavBarTop.BackColor = Color.Transparent;
			NavBarTop.Cursor = Cursors.Hand;
			NavBarTop.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Hidden;
			NavBarTop.Dock = DockStyle.Top;
			NavBarTop.Font = new Font("微软雅黑", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
			NavBarTop.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[]
			{
				navigationBarItem1,
				navigationBarItem2
			});
			NavBarTop.Location = new Point(0, 0);
			NavBarTop.Name = "NavBarTop";
			NavBarTop.Size = new Size(829, 27);
			NavBarTop.TabIndex = 17;
			NavBarTop.Text = "officeNavigationBar1";
			NavBarTop.ViewMode = DevExpress.XtraBars.Navigation.OfficeNavigationBarViewMode.ImageAndText;
			// 
			// navigationBarItem1
			// 
			navigationBarItem1.Name = "navigationBarItem1";
			navigationBarItem1.Text = "条件查询";
			// 
			// navigationBarItem2
			// 
			navigationBarItem2.Name = "navigationBarItem2";
			navigationBarItem2.Text = "角色名查询";
			// 
			// TabTop
			// 
			TabTop.Dock = DockStyle.Top;
			TabTop.Location = new Point(0, 27);
			TabTop.Name = "TabTop";
			TabTop.SelectedTabPage = xtraTabPage1;
			TabTop.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
			TabTop.Size = new Size(829, 47);
			TabTop.TabIndex = 18;
			TabTop.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
			{
				xtraTabPage1,
				xtraTabPage2
			});
			// 
			// xtraTabPage1
			// 
			xtraTabPage1.Controls.Add(textMapTimeSearchDay);
			xtraTabPage1.Controls.Add(BtnSearchMapCmd);
			xtraTabPage1.Controls.Add(textMapTime);
			xtraTabPage1.Controls.Add(ComMapSearchTimeStyle);
			xtraTabPage1.Controls.Add(labelControl19);
			xtraTabPage1.Controls.Add(BtnSelectMapID);
			xtraTabPage1.Controls.Add(labelControl18);
			xtraTabPage1.Controls.Add(labelControl17);
			xtraTabPage1.Name = "xtraTabPage1";
			xtraTabPage1.Size = new Size(827, 45);
			xtraTabPage1.Text = "xtraTabPage1";
			// 
			// textMapTimeSearchDay
			// 
			textMapTimeSearchDay.EditValue = "3";
			textMapTimeSearchDay.Location = new Point(7, 12);
			textMapTimeSearchDay.Name = "textMapTimeSearchDay";
			textMapTimeSearchDay.Size = new Size(54, 20);
			textMapTimeSearchDay.TabIndex = 31;
			// 
			// BtnSearchMapCmd
			// 
			BtnSearchMapCmd.Location = new Point(575, 11);
			BtnSearchMapCmd.Name = "BtnSearchMapCmd";
			BtnSearchMapCmd.Size = new Size(75, 23);
			BtnSearchMapCmd.TabIndex = 30;
			BtnSearchMapCmd.Text = "查询";
			BtnSearchMapCmd.Click += BtnSearchMapCmd_Click;
			// 
			// textMapTime
			// 
			textMapTime.EditValue = "30";
			textMapTime.Location = new Point(233, 12);
			textMapTime.Name = "textMapTime";
			textMapTime.Size = new Size(54, 20);
			textMapTime.TabIndex = 29;
			// 
			// ComMapSearchTimeStyle
			// 
			ComMapSearchTimeStyle.EditValue = "王者级";
			ComMapSearchTimeStyle.Location = new Point(505, 12);
			ComMapSearchTimeStyle.Name = "ComMapSearchTimeStyle";
			ComMapSearchTimeStyle.Properties.AllowFocused = false;
			ComMapSearchTimeStyle.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			ComMapSearchTimeStyle.Properties.Items.AddRange(new object[]
			{
				"普通级",
				"冒险级",
				"王者级",
				"地狱级",
				"英雄级",
				"所有难度"
			});
			ComMapSearchTimeStyle.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			ComMapSearchTimeStyle.Size = new Size(64, 20);
			ComMapSearchTimeStyle.TabIndex = 28;
			// 
			// labelControl19
			// 
			labelControl19.Location = new Point(466, 15);
			labelControl19.Name = "labelControl19";
			labelControl19.Size = new Size(36, 14);
			labelControl19.TabIndex = 27;
			labelControl19.Text = "难度：";
			// 
			// BtnSelectMapID
			// 
			BtnSelectMapID.Location = new Point(382, 12);
			BtnSelectMapID.Name = "BtnSelectMapID";
			BtnSelectMapID.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			BtnSelectMapID.Size = new Size(78, 20);
			BtnSelectMapID.TabIndex = 26;
			BtnSelectMapID.ToolTip = "留空查询所有";
			BtnSelectMapID.ButtonClick += BtnSelectMapID_ButtonClick;
			// 
			// labelControl18
			// 
			labelControl18.Location = new Point(291, 14);
			labelControl18.Name = "labelControl18";
			labelControl18.Size = new Size(88, 14);
			labelControl18.TabIndex = 25;
			labelControl18.Text = "秒内 副本编号：";
			// 
			// labelControl17
			// 
			labelControl17.Location = new Point(69, 14);
			labelControl17.Name = "labelControl17";
			labelControl17.Size = new Size(160, 14);
			labelControl17.TabIndex = 24;
			labelControl17.Text = "天内登录过游戏 通关时间在：";
			// 
			// xtraTabPage2
			// 
			xtraTabPage2.Controls.Add(BtnSearchMapTimeCharacName);
			xtraTabPage2.Name = "xtraTabPage2";
			xtraTabPage2.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
			xtraTabPage2.Size = new Size(827, 17);
			xtraTabPage2.Text = "xtraTabPage2";
			// 
			// BtnSearchMapTimeCharacName
			// 
			BtnSearchMapTimeCharacName.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("BtnSearchMapTimeCharacName.ImageOptions.SvgImage");
			BtnSearchMapTimeCharacName.Location = new Point(13, 5);
			BtnSearchMapTimeCharacName.Name = "BtnSearchMapTimeCharacName";
			BtnSearchMapTimeCharacName.Size = new Size(196, 34);
			BtnSearchMapTimeCharacName.TabIndex = 24;
			BtnSearchMapTimeCharacName.Text = "查询选中角色";
			BtnSearchMapTimeCharacName.Click += BtnSearchMapTimeCharacName_Click;
			// 
			// groupControl1
			// 
			groupControl1.Controls.Add(gridMapName);
			groupControl1.Dock = DockStyle.Left;
			groupControl1.Location = new Point(0, 74);
			groupControl1.Name = "groupControl1";
			groupControl1.Size = new Size(205, 232);
			groupControl1.TabIndex = 19;
			groupControl1.Text = "副本列表";
			// 
			// gridMapName
			// 
			gridMapName.Dock = DockStyle.Fill;
			gridMapName.Location = new Point(2, 27);
			gridMapName.MainView = gridViewMapName;
			gridMapName.Name = "gridMapName";
			gridMapName.Size = new Size(201, 203);
			gridMapName.TabIndex = 2;
			gridMapName.ViewCollection.AddRange(new BaseView[]
			{
				gridViewMapName
			});
			// 
			// gridViewMapName
			// 
			gridViewMapName.Columns.AddRange(new GridColumn[]
			{
				gridColumn12
			});
			gridViewMapName.GridControl = gridMapName;
			gridViewMapName.Name = "gridViewMapName";
			gridViewMapName.OptionsView.ShowColumnHeaders = false;
			gridViewMapName.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn12
			// 
			gridColumn12.AppearanceCell.Options.UseTextOptions = true;
			gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			gridColumn12.Caption = "地图名称";
			gridColumn12.FieldName = "MapName";
			gridColumn12.Name = "gridColumn12";
			gridColumn12.OptionsColumn.AllowEdit = false;
			gridColumn12.OptionsColumn.AllowFocus = false;
			gridColumn12.Visible = true;
			gridColumn12.VisibleIndex = 0;
			// 
			// splitterControl1
			// 
			splitterControl1.Location = new Point(205, 74);
			splitterControl1.Name = "splitterControl1";
			splitterControl1.Size = new Size(10, 232);
			splitterControl1.TabIndex = 20;
			splitterControl1.TabStop = false;
			// 
			// groupControl2
			// 
			groupControl2.Controls.Add(progressPanel1);
			groupControl2.Controls.Add(gridEx1);
			groupControl2.Dock = DockStyle.Fill;
			groupControl2.Location = new Point(215, 74);
			groupControl2.Name = "groupControl2";
			groupControl2.Size = new Size(614, 232);
			groupControl2.TabIndex = 21;
			groupControl2.Text = "通关详情                                                                                                       通关时间查询底层代码来自青木";
			// 
			// progressPanel1
			// 
			progressPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			progressPanel1.Appearance.BackColor = Color.Transparent;
			progressPanel1.Appearance.Options.UseBackColor = true;
			progressPanel1.Location = new Point(6, 30);
			progressPanel1.Name = "progressPanel1";
			progressPanel1.Size = new Size(603, 197);
			progressPanel1.TabIndex = 1;
			progressPanel1.Text = "progressPanel1";
			progressPanel1.Visible = false;
			// 
			// gridEx1
			// 
			gridEx1.Dock = DockStyle.Fill;
			gridEx1.Location = new Point(2, 27);
			gridEx1.Name = "gridEx1";
			gridEx1.Size = new Size(610, 203);
			gridEx1.TabIndex = 0;
			// 
			// popupMenu1
			// 
			popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(BarPunsCheckCharac)
			});
			popupMenu1.Manager = barManager1;
			popupMenu1.Name = "popupMenu1";
			// 
			// barManager1
			// 
			barManager1.DockControls.Add(barDockControlTop);
			barManager1.DockControls.Add(barDockControlBottom);
			barManager1.DockControls.Add(barDockControlLeft);
			barManager1.DockControls.Add(barDockControlRight);
			barManager1.Form = this;
			barManager1.Items.AddRange(new BarItem[]
			{
				BarPunsCheckCharac
			});
			barManager1.MaxItemId = 1;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = DockStyle.Top;
			barDockControlTop.Location = new Point(0, 0);
			barDockControlTop.Manager = barManager1;
			barDockControlTop.Size = new Size(829, 0);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = DockStyle.Bottom;
			barDockControlBottom.Location = new Point(0, 306);
			barDockControlBottom.Manager = barManager1;
			barDockControlBottom.Size = new Size(829, 0);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = DockStyle.Left;
			barDockControlLeft.Location = new Point(0, 0);
			barDockControlLeft.Manager = barManager1;
			barDockControlLeft.Size = new Size(0, 306);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = DockStyle.Right;
			barDockControlRight.Location = new Point(829, 0);
			barDockControlRight.Manager = barManager1;
			barDockControlRight.Size = new Size(0, 306);
			// 
			// BarPunsCheckCharac
			// 
			BarPunsCheckCharac.Caption = "停封 选中角色";
			BarPunsCheckCharac.Id = 0;
			BarPunsCheckCharac.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem1.ImageOptions.SvgImage");
			BarPunsCheckCharac.Name = "BarPunsCheckCharac";
			BarPunsCheckCharac.ItemClick += BarPunsCheckCharac_ItemClick;
			// 
			// MapTimeSearchEx
			// 
			AutoScaleDimensions = new SizeF(7f, 14f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(groupControl2);
			Controls.Add(splitterControl1);
			Controls.Add(groupControl1);
			Controls.Add(TabTop);
			Controls.Add(NavBarTop);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Name = "MapTimeSearchEx";
			Size = new Size(829, 306);
			Load += MapTimeSearchEx_Load;
			((System.ComponentModel.ISupportInitialize)NavBarTop).EndInit();
			((System.ComponentModel.ISupportInitialize)TabTop).EndInit();
			TabTop.ResumeLayout(false);
			xtraTabPage1.ResumeLayout(false);
			xtraTabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)textMapTimeSearchDay.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)textMapTime.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)ComMapSearchTimeStyle.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)BtnSelectMapID.Properties).EndInit();
			xtraTabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
			groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gridMapName).EndInit();
			((System.ComponentModel.ISupportInitialize)gridViewMapName).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
			groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)popupMenu1).EndInit();
			((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
