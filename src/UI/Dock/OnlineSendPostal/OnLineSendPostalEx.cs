/*
 * Lists game items of the type chosen in a toolbar combo, and lets the user add items, edit one by
 * double-click and delete the checked ones. Each change goes through a modal dialog or a DnfCommon
 * call on a fresh SqlSugar client for the gmtool_2021 database. A top navigation bar, matched by
 * item text, switches between three tab pages whose headers are hidden. The second page hosts a
 * settings control created on first visit, and the third holds only labels. Loading runs on a
 * worker thread while the control is disabled and a progress panel shows, and each write sets
 * AppCore's busy state around its database call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraWaitForm;
using DevExpressEx.Grids;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Properties;
using GMTool.UI.Exui;
using SqlSugar;

namespace GMTool.UI.Dock.OnlineSendPostal
{
	public class OnLineSendPostalEx : XtraUserControl
	{
		/// <summary>
		/// Created in the constructor before InitializeComponent and added to the first tab page
		/// afterwards, because the designer code never places it.
		/// </summary>
		private GridEx<GameItem> gridGameItems;

		/// <summary>
		/// Stays null until the second navigation item is first chosen, so the settings control is
		/// built at most once.
		/// </summary>
		private object settingControl;
		private object components;

		private object NavBarTop;

		private object navigationBarItem1;

		private object navigationBarItem2;

		private object navigationBarItem3;

		private object panelControl2;

		private object xtraTabControl1;

		private object xtraTabPage1;

		private object xtraTabPage2;

		private object progressPanel1;

		private object barDockControlLeft;

		private object barManager1;
		private object barTools;
		private object ComGameType;
		private object repositoryItemComboBox1;
		private object BarAddGameItem;

		private object barStatus;
		private object barStaticItem1;
		private object barDockControlTop;

		private object barDockControlBottom;

		private object barDockControlRight;

		private object repositoryItemCheckEdit1;
		private object BarDeleteCheckedGameItems;
		private object popupMenu1;
		private object xtraTabPage3;
		private object labelControl1;
		private object labelControl2;

		public OnLineSendPostalEx()
		{
			gridGameItems = new GridEx<GameItem>
			{
				Dock = DockStyle.Fill
			};
			components = null;
			InitializeComponent();
			((XtraTabControl)xtraTabControl1).ShowTabHeader = DefaultBoolean.False;
			((OfficeNavigationBar)NavBarTop).SelectedItemChanged += new NavigationBarItemClickEventHandler(NavBarTop_SelectedItemChanged);
			((OfficeNavigationBar)NavBarTop).SelectedItem = ((OfficeNavigationBar)NavBarTop).Items[0];
			RepositoryItemComboBox repositoryItemComboBox = (RepositoryItemComboBox)((BarEditItem)ComGameType).Edit;
			repositoryItemComboBox.SelectedIndexChanged += new EventHandler(ComGameType_SelectedIndexChanged);
			// NowItemType parses the current combo text with Enum.Parse, so each entry must be a
			// GameItemStyle member name or the parse throws.
			repositoryItemComboBox.Items.Add("在线福利");
			repositoryItemComboBox.Items.Add("天选之人");
			((BarEditItem)ComGameType).EditValue = "在线福利";
			((Control)xtraTabPage1).Controls.Add(gridGameItems);
			gridGameItems.Grid.DataSource = new List<GameItem>();
			base.Load += new EventHandler(OnLineSendPostalEx_Load);
			// The popup menu, whose only link is the delete button, becomes the grid's context
			// menu.
			gridGameItems.PoupMenuEx = (PopupMenu)popupMenu1;
			gridGameItems.View.DoubleClick += new EventHandler(GameItemView_DoubleClick);
		}

		private void OnLineSendPostalEx_Load(object sender, EventArgs e)
		{
			// Keys are GameItem property names passed to SetColumnsVis; only the item-name column
			// gets an explicit caption here, and the rest pass null.
			var dictionary = new Dictionary<string, string>();
			dictionary.Add("Checked", null);
			dictionary.Add("CdkName", "物品名称");
			dictionary.Add("PostalCountStr", null);
			dictionary.Add("Money", null);
			dictionary.Add("Cre", null);
			dictionary.Add("Point", null);
			dictionary.Add("AddTimeStr", null);
			dictionary.Add("UpdateTimeStr", null);
			gridGameItems.SetColumnsVis(dictionary, true, false, true);
			// Called directly with null arguments to run the first load, which works because the
			// handler never reads its parameters.
			ComGameType_SelectedIndexChanged(null, null);
		}

		private GameItemStyle NowItemType
		{
			get
			{
				return (GameItemStyle)Enum.Parse(typeof(GameItemStyle), ((BarEditItem)ComGameType).EditValue.ToString());
			}
		}

		private async void GameItemView_DoubleClick(object sender, EventArgs e)
		{
			await EditFocusedGameItemAsync();
		}

		private async Task EditFocusedGameItemAsync()
		{
			GameItem gameItem = gridGameItems.GetFocusedData;
			if (gameItem == null)
			{
				// Nothing is focused, so an empty-text message is shown and no dialog opens.
				AppCore.ShowMsg("", false, null);
			}
			else
			{
				FormAddGameItem formAddGameItem = new FormAddGameItem
				{
					StartPosition = FormStartPosition.CenterParent,
					IsUpdate = true,
					GameItem = gameItem
				};
				if (formAddGameItem.ShowDialog() == DialogResult.OK)
				{
					AppCore.SetBusy(true);
					try
					{
						SqlSugarClient dbclient = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
						// The grid is refreshed only when the update reports success; a false
						// result leaves it unchanged with no message.
						if (await new DnfCommon(null).UpdateGameItem(dbclient, formAddGameItem.GameItem))
						{
							gridGameItems.RefDatas();
						}
					}
					catch (Exception ex)
					{
						AppCore.ShowStatus("修改道具时发生错误：" + ex.Message, true, null);
					}
					// Reached after both success and a caught exception, so the busy state is
					// cleared on either path.
					AppCore.SetBusy(false);
				}
				// The dialog is disposed whether or not it returned OK.
				formAddGameItem.Dispose();
			}
		}

		/// <summary>
		/// Pages are chosen by the clicked item's display text. Any text other than the first two
		/// maps to index 2, which matches the order the pages were added in InitializeComponent.
		/// </summary>
		private void NavBarTop_SelectedItemChanged(object sender, NavigationBarItemClickEventArgs e)
		{
			if (e.Item.Text == "福利道具设置")
			{
				((XtraTabControl)xtraTabControl1).SelectedTabPageIndex = 0;
				return;
			}
			if (e.Item.Text == "发放方案")
			{
				((XtraTabControl)xtraTabControl1).SelectedTabPageIndex = 1;
				if (settingControl == null)
				{
					settingControl = new OnLineSendPostaSettingEx
					{
						Dock = DockStyle.Fill
					};
					((Control)xtraTabPage2).Controls.Add((Control)settingControl);
				}
			}
			else
			{
				((XtraTabControl)xtraTabControl1).SelectedTabPageIndex = 2;
			}
		}

		private async void ComGameType_SelectedIndexChanged(object sender, EventArgs e)
		{
			((Control)this).Enabled = false;
			((Control)progressPanel1).Visible = true;
			// This Task.Run overload unwraps the inner task, so the await covers the whole fetch.
			// The bool result is ignored, so the UI is re-enabled even when loading failed. The
			// continuation resumes on the UI thread, where Enabled and Visible are reset.
			await Task.Run(new Func<Task<bool>>(LoadGameItemsAsync));
			((Control)progressPanel1).Visible = false;
			((Control)this).Enabled = true;
			UpdateRowCountCaption();
		}

		private async Task<bool> LoadGameItemsAsync()
		{
			try
			{
				SqlSugarClient dbclient = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
				List<GameItem> gameItems = await new DnfCommon(null).GetGameItems(NowItemType, dbclient);
				gridGameItems.SetDatas(gameItems);
				return true;
			}
			catch (Exception ex)
			{
				// Errors go to the status bar and return false instead of propagating to the
				// caller.
				AppCore.ShowStatus(ex.Message, true, null);
				return false;
			}
		}

		private async void BarAddGameItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormAddGameItem formAddGameItem = new FormAddGameItem
			{
				StartPosition = FormStartPosition.CenterParent
			};
			if (formAddGameItem.ShowDialog() == DialogResult.OK)
			{
				AppCore.SetBusy(true);
				try
				{
					SqlSugarClient dbclient = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
					if (await new DnfCommon(null).InsertGameItem(NowItemType, dbclient, formAddGameItem.GameItem))
					{
						// On success the dialog's item is appended to the grid directly rather
						// than reloading the list.
						gridGameItems.AddData(formAddGameItem.GameItem);
					}
					AppCore.SetBusy(false);
				}
				catch (Exception ex)
				{
					AppCore.ShowStatus("添加道具时发生错误：" + ex.Message, true, null);
				}
				AppCore.SetBusy(false);
			}
			formAddGameItem.Dispose();
		}

		private void UpdateRowCountCaption()
		{
			((BarItem)barStaticItem1).Caption = string.Format("行数：{0}", gridGameItems.RowCount);
		}

		private async void BarDeleteCheckedGameItems_ItemClick(object sender, ItemClickEventArgs e)
		{
			List<GameItem> checkedDatas = gridGameItems.GetCheckedDatas();
			if (checkedDatas.Count == 0)
			{
				// With nothing checked, a message is shown and the database is not touched.
				AppCore.ShowMsg("", true, null);
			}
			else
			{
				AppCore.SetBusy(true);
				try
				{
					SqlSugarClient dbclient = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
					if (await new DnfCommon(null).DeleteGameItem(dbclient, checkedDatas))
					{
						// Checked rows leave the grid only after the database delete reports
						// success.
						gridGameItems.DeleteCheckRow();
					}
				}
				catch (Exception ex)
				{
					AppCore.SetBusy(false);
					AppCore.ShowStatus("删除回收道具时发生错误：" + ex.Message, true, null);
				}
				AppCore.SetBusy(false);
				// Runs after every attempt, whether the delete succeeded, returned false or threw.
				UpdateRowCountCaption();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns barManager1 and popupMenu1, which were constructed with it, so
			// disposing it releases both.
			if (disposing && components != null)
			{
				((IDisposable)components).Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docking is resolved from the last-added control back. panelControl2 takes the top 13
		/// pixels and NavBarTop the next 30, so the tab control starts at y=43 with a height of
		/// 496-43=453. barManager1.Form is the first tab page, so the toolbar and status bar dock
		/// only inside that page. Each BeginInit or SuspendLayout at the top is paired with an
		/// EndInit or ResumeLayout at the end.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(OnLineSendPostalEx));
			NavBarTop = new OfficeNavigationBar();
			navigationBarItem1 = new NavigationBarItem();
			navigationBarItem2 = new NavigationBarItem();
			navigationBarItem3 = new NavigationBarItem();
			panelControl2 = new PanelControl();
			xtraTabControl1 = new XtraTabControl();
			xtraTabPage1 = new XtraTabPage();
			progressPanel1 = new ProgressPanel();
			barDockControlLeft = new BarDockControl();
			barManager1 = new BarManager((IContainer)components);
			barTools = new Bar();
			ComGameType = new BarEditItem();
			repositoryItemComboBox1 = new RepositoryItemComboBox();
			BarAddGameItem = new BarButtonItem();
			barStatus = new Bar();
			barStaticItem1 = new BarStaticItem();
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlRight = new BarDockControl();
			BarDeleteCheckedGameItems = new BarButtonItem();
			repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
			xtraTabPage2 = new XtraTabPage();
			xtraTabPage3 = new XtraTabPage();
			labelControl1 = new LabelControl();
			popupMenu1 = new PopupMenu((IContainer)components);
			labelControl2 = new LabelControl();
			((ISupportInitialize)NavBarTop).BeginInit();
			((ISupportInitialize)panelControl2).BeginInit();
			((ISupportInitialize)xtraTabControl1).BeginInit();
			((Control)xtraTabControl1).SuspendLayout();
			((Control)xtraTabPage1).SuspendLayout();
			((ISupportInitialize)barManager1).BeginInit();
			((ISupportInitialize)repositoryItemComboBox1).BeginInit();
			((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
			((Control)xtraTabPage3).SuspendLayout();
			((ISupportInitialize)popupMenu1).BeginInit();
			SuspendLayout();
			((OfficeNavigationBar)NavBarTop).AnimateItemPressing = false;
			((OfficeNavigationBar)NavBarTop).AppearanceItem.Normal.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			((OfficeNavigationBar)NavBarTop).AppearanceItem.Normal.Options.UseFont = true;
			((Control)NavBarTop).AutoSize = false;
			((Control)NavBarTop).BackColor = Color.Transparent;
			((Control)NavBarTop).Cursor = Cursors.Hand;
			((OfficeNavigationBar)NavBarTop).CustomizationButtonVisibility = (CustomizationButtonVisibility)2;
			((Control)NavBarTop).Dock = DockStyle.Top;
			((Control)NavBarTop).Font = new Font("微软雅黑", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
			((OfficeNavigationBar)NavBarTop).Items.AddRange(new NavigationBarItem[3]
			{
				(NavigationBarItem)navigationBarItem1,
				(NavigationBarItem)navigationBarItem2,
				(NavigationBarItem)navigationBarItem3
			});
			((Control)NavBarTop).Location = new Point(0, 13);
			((Control)NavBarTop).Name = "NavBarTop";
			((Control)NavBarTop).Size = new Size(1050, 30);
			((Control)NavBarTop).TabIndex = 24;
			((Control)NavBarTop).Text = "officeNavigationBar1";
			((OfficeNavigationBar)NavBarTop).ViewMode = OfficeNavigationBarViewMode.ExplorerBar;
			((NavigationBarItem)navigationBarItem1).Name = "navigationBarItem1";
			((NavigationBarItem)navigationBarItem1).Text = "福利道具设置";
			((NavigationBarItem)navigationBarItem2).Name = "navigationBarItem2";
			((NavigationBarItem)navigationBarItem2).Text = "发放方案";
			((NavigationBarItem)navigationBarItem3).Name = "navigationBarItem3";
			((NavigationBarItem)navigationBarItem3).Text = "发放记录";
			((PanelControl)panelControl2).BorderStyle = BorderStyles.NoBorder;
			((Control)panelControl2).Dock = DockStyle.Top;
			((Control)panelControl2).Location = new Point(0, 0);
			((Control)panelControl2).Name = "panelControl2";
			((Control)panelControl2).Size = new Size(1050, 13);
			((Control)panelControl2).TabIndex = 23;
			((Control)xtraTabControl1).Dock = DockStyle.Fill;
			((Control)xtraTabControl1).Location = new Point(0, 43);
			((Control)xtraTabControl1).Name = "xtraTabControl1";
			((XtraTabControl)xtraTabControl1).SelectedTabPage = (XtraTabPage)xtraTabPage1;
			((Control)xtraTabControl1).Size = new Size(1050, 453);
			((Control)xtraTabControl1).TabIndex = 25;
			((XtraTabControl)xtraTabControl1).TabPages.AddRange(new XtraTabPage[3]
			{
				(XtraTabPage)xtraTabPage1,
				(XtraTabPage)xtraTabPage2,
				(XtraTabPage)xtraTabPage3
			});
			((Control)xtraTabPage1).Controls.Add((Control)progressPanel1);
			((Control)xtraTabPage1).Controls.Add((Control)barDockControlLeft);
			((Control)xtraTabPage1).Controls.Add((Control)barDockControlRight);
			((Control)xtraTabPage1).Controls.Add((Control)barDockControlBottom);
			((Control)xtraTabPage1).Controls.Add((Control)barDockControlTop);
			((Control)xtraTabPage1).Name = "xtraTabPage1";
			((XtraTabPage)xtraTabPage1).Size = new Size(1048, 423);
			((Control)xtraTabPage1).Text = "xtraTabPage1";
			((BaseStyleControl)progressPanel1).Appearance.BackColor = Color.Transparent;
			((BaseStyleControl)progressPanel1).Appearance.Options.UseBackColor = true;
			((Control)progressPanel1).Dock = DockStyle.Fill;
			((Control)progressPanel1).Location = new Point(0, 28);
			((Control)progressPanel1).Name = "progressPanel1";
			((Control)progressPanel1).Size = new Size(1048, 372);
			((Control)progressPanel1).TabIndex = 30;
			((Control)progressPanel1).Text = "progressPanel1";
			((Control)progressPanel1).Visible = false;
			((Control)barDockControlLeft).CausesValidation = false;
			((BarDockControl)barDockControlLeft).Dock = DockStyle.Left;
			((BarDockControl)barDockControlLeft).Location = new Point(0, 28);
			((DevExpress.XtraBars.Controls.CustomControl)barDockControlLeft).Manager = (BarManager)barManager1;
			((BarDockControl)barDockControlLeft).Size = new Size(0, 372);
			((BarManager)barManager1).Bars.AddRange(new Bar[2]
			{
				(Bar)barTools,
				(Bar)barStatus
			});
			((BarManager)barManager1).DockControls.Add((BarDockControl)barDockControlTop);
			((BarManager)barManager1).DockControls.Add((BarDockControl)barDockControlBottom);
			((BarManager)barManager1).DockControls.Add((BarDockControl)barDockControlLeft);
			((BarManager)barManager1).DockControls.Add((BarDockControl)barDockControlRight);
			((BarManager)barManager1).Form = (Control)xtraTabPage1;
			((BarManager)barManager1).Items.AddRange(new BarItem[4]
			{
				(BarItem)BarAddGameItem,
				(BarItem)ComGameType,
				(BarItem)barStaticItem1,
				(BarItem)BarDeleteCheckedGameItems
			});
			((BarManager)barManager1).MaxItemId = 5;
			((DevExpress.XtraEditors.Container.ComponentEditorContainer)barManager1).RepositoryItems.AddRange(new RepositoryItem[2]
			{
				(RepositoryItem)repositoryItemCheckEdit1,
				(RepositoryItem)repositoryItemComboBox1
			});
			((BarManager)barManager1).StatusBar = (Bar)barStatus;
			((Bar)barTools).BarName = "Tools";
			((Bar)barTools).DockCol = 0;
			((Bar)barTools).DockRow = 0;
			((Bar)barTools).DockStyle = BarDockStyle.Top;
			((Bar)barTools).LinksPersistInfo.AddRange(new LinkPersistInfo[2]
			{
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, (BarItem)ComGameType, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, (BarItem)BarAddGameItem, BarItemPaintStyle.CaptionGlyph)
			});
			((Bar)barTools).OptionsBar.AllowQuickCustomization = false;
			((Bar)barTools).OptionsBar.DrawDragBorder = false;
			((Bar)barTools).OptionsBar.RotateWhenVertical = false;
			((Bar)barTools).OptionsBar.UseWholeRow = true;
			((Bar)barTools).Text = "Tools";
			((BarItem)ComGameType).Caption = "福利类型:";
			((BarEditItem)ComGameType).Edit = (RepositoryItem)repositoryItemComboBox1;
			((BarItem)ComGameType).Id = 2;
			((BarItem)ComGameType).Name = "ComGameType";
			((BarItem)ComGameType).Size = new Size(200, 0);
			((RepositoryItem)repositoryItemComboBox1).AutoHeight = false;
			((RepositoryItemButtonEdit)repositoryItemComboBox1).Buttons.AddRange(new EditorButton[1]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			((RepositoryItem)repositoryItemComboBox1).Name = "repositoryItemComboBox1";
			((RepositoryItemButtonEdit)repositoryItemComboBox1).TextEditStyle = TextEditStyles.DisableTextEditor;
			((BarItem)BarAddGameItem).Caption = "添加福利道具";
			((BarItem)BarAddGameItem).Id = 0;
			((BarItem)BarAddGameItem).ImageOptions.Image = Resources.VSO_Add_thinLightGrayHalo_16x;
			((BarItem)BarAddGameItem).Name = "BarAddGameItem";
			((BarItem)BarAddGameItem).ItemClick += new ItemClickEventHandler(BarAddGameItem_ItemClick);
			((Bar)barStatus).BarName = "Status bar";
			((Bar)barStatus).CanDockStyle = BarCanDockStyle.Bottom;
			((Bar)barStatus).DockCol = 0;
			((Bar)barStatus).DockRow = 0;
			((Bar)barStatus).DockStyle = BarDockStyle.Bottom;
			((Bar)barStatus).LinksPersistInfo.AddRange(new LinkPersistInfo[1]
			{
				new LinkPersistInfo((BarItem)barStaticItem1)
			});
			((Bar)barStatus).OptionsBar.AllowQuickCustomization = false;
			((Bar)barStatus).OptionsBar.DrawDragBorder = false;
			((Bar)barStatus).OptionsBar.UseWholeRow = true;
			((Bar)barStatus).Text = "Status bar";
			((BarItem)barStaticItem1).Caption = "行数：-- --";
			((BarItem)barStaticItem1).Id = 3;
			((BarItem)barStaticItem1).Name = "barStaticItem1";
			((Control)barDockControlTop).CausesValidation = false;
			((BarDockControl)barDockControlTop).Dock = DockStyle.Top;
			((BarDockControl)barDockControlTop).Location = new Point(0, 0);
			((DevExpress.XtraBars.Controls.CustomControl)barDockControlTop).Manager = (BarManager)barManager1;
			((BarDockControl)barDockControlTop).Size = new Size(1048, 28);
			((Control)barDockControlBottom).CausesValidation = false;
			((BarDockControl)barDockControlBottom).Dock = DockStyle.Bottom;
			((BarDockControl)barDockControlBottom).Location = new Point(0, 400);
			((DevExpress.XtraBars.Controls.CustomControl)barDockControlBottom).Manager = (BarManager)barManager1;
			((BarDockControl)barDockControlBottom).Size = new Size(1048, 23);
			((Control)barDockControlRight).CausesValidation = false;
			((BarDockControl)barDockControlRight).Dock = DockStyle.Right;
			((BarDockControl)barDockControlRight).Location = new Point(1048, 28);
			((DevExpress.XtraBars.Controls.CustomControl)barDockControlRight).Manager = (BarManager)barManager1;
			((BarDockControl)barDockControlRight).Size = new Size(0, 372);
			((BarItem)BarDeleteCheckedGameItems).Caption = "删除选中物品";
			((BarItem)BarDeleteCheckedGameItems).Id = 4;
			((BarItem)BarDeleteCheckedGameItems).ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("BarDeleteCheckedGameItems.ImageOptions.SvgImage");
			((BarItem)BarDeleteCheckedGameItems).Name = "BarDeleteCheckedGameItems";
			((BarItem)BarDeleteCheckedGameItems).ItemClick += new ItemClickEventHandler(BarDeleteCheckedGameItems_ItemClick);
			((RepositoryItem)repositoryItemCheckEdit1).AutoHeight = false;
			((RepositoryItem)repositoryItemCheckEdit1).Name = "repositoryItemCheckEdit1";
			((Control)xtraTabPage2).Name = "xtraTabPage2";
			((XtraTabPage)xtraTabPage2).Size = new Size(1048, 423);
			((Control)xtraTabPage2).Text = "xtraTabPage2";
			((Control)xtraTabPage3).Controls.Add((Control)labelControl2);
			((Control)xtraTabPage3).Controls.Add((Control)labelControl1);
			((Control)xtraTabPage3).Name = "xtraTabPage3";
			((XtraTabPage)xtraTabPage3).Size = new Size(1048, 423);
			((Control)xtraTabPage3).Text = "xtraTabPage3";
			((AppearanceObject)((LabelControl)labelControl1).Appearance).Font = new Font("Tahoma", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
			((AppearanceObject)((LabelControl)labelControl1).Appearance).ForeColor = Color.Red;
			((AppearanceOptions)((LabelControl)labelControl1).Appearance.Options).UseFont = true;
			((AppearanceOptions)((LabelControl)labelControl1).Appearance.Options).UseForeColor = true;
			((Control)labelControl1).Location = new Point(309, 112);
			((Control)labelControl1).Name = "labelControl1";
			((Control)labelControl1).Size = new Size(361, 29);
			((Control)labelControl1).TabIndex = 0;
			((Control)labelControl1).Text = "发放记录请在 Web-GMTool中查看";
			((PopupMenuBase)popupMenu1).LinksPersistInfo.AddRange(new LinkPersistInfo[1]
			{
				new LinkPersistInfo((BarItem)BarDeleteCheckedGameItems)
			});
			((PopupMenuBase)popupMenu1).Manager = (BarManager)barManager1;
			((PopupMenuBase)popupMenu1).Name = "popupMenu1";
			((AppearanceObject)((LabelControl)labelControl2).Appearance).Font = new Font("Tahoma", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
			((AppearanceObject)((LabelControl)labelControl2).Appearance).ForeColor = Color.Red;
			((AppearanceOptions)((LabelControl)labelControl2).Appearance.Options).UseFont = true;
			((AppearanceOptions)((LabelControl)labelControl2).Appearance.Options).UseForeColor = true;
			((Control)labelControl2).Location = new Point(309, 163);
			((Control)labelControl2).Name = "labelControl2";
			((Control)labelControl2).Size = new Size(368, 29);
			((Control)labelControl2).TabIndex = 1;
			((Control)labelControl2).Text = "使用手机浏览器访问：gm.example";
			AutoScaleDimensions = new SizeF(7f, 14f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add((Control)xtraTabControl1);
			Controls.Add((Control)NavBarTop);
			Controls.Add((Control)panelControl2);
			Name = "OnLineSendPostalEx";
			Size = new Size(1050, 496);
			((ISupportInitialize)NavBarTop).EndInit();
			((ISupportInitialize)panelControl2).EndInit();
			((ISupportInitialize)xtraTabControl1).EndInit();
			((Control)xtraTabControl1).ResumeLayout(false);
			((Control)xtraTabPage1).ResumeLayout(false);
			((Control)xtraTabPage1).PerformLayout();
			((ISupportInitialize)barManager1).EndInit();
			((ISupportInitialize)repositoryItemComboBox1).EndInit();
			((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
			((Control)xtraTabPage3).ResumeLayout(false);
			((Control)xtraTabPage3).PerformLayout();
			((ISupportInitialize)popupMenu1).EndInit();
			ResumeLayout(false);
		}
	}
}
