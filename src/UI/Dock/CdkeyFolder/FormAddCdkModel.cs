/*
 * A DevExpress dialog that creates or edits a CDK record together with the postal items attached
 * to it. The constructor builds the item grid and hooks up the edit toggle and the right-click
 * menu. On Load, an edit fills the editors and the grid from Model. Save either changes the
 * existing Model or inserts a new one to obtain its ModelId, then copies the grid rows into it and
 * writes it again with UpdateCdkModel before closing with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpressEx.Grids;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.UI.Exui;
using GMTool.UI.Exui.Grids;
using GMTool.UI.Exui.SearchItemDataUI;
using SqlSugar;

namespace GMTool.UI.Dock.CdkeyFolder
{
	public partial class FormAddCdkModel : XtraForm
	{
		/// <summary>
		/// When true, Load fills the editors from Model and Save changes that Model in place
		/// without inserting, so Model must be set before the form is shown.
		/// </summary>
		public bool IsUpdate = false;

		/// <summary>True when the form makes or edits a template, false for a generated CDK.</summary>
		public bool IsModel = false;

		/// <summary>
		/// Input for edits and result after a save; on insert, Save replaces it with a new CdkModel
		/// that carries the ModelId returned by the insert.
		/// </summary>
		public CdkModel Model;

		/// <summary>
		/// Created here but only placed into groupControl2 by the constructor, after
		/// InitializeComponent has built the group and its bars.
		/// </summary>
		private GridEx<PostalSend> postalSendsGridView = new GridEx<PostalSend>
		{
			Dock = DockStyle.Fill
		};

		private IContainer components = null;
		private PanelControl panelControl1;
		private SimpleButton BtnClose;
		private SimpleButton BtnSave;
		private GroupControl groupControl2;
		private SplitterControl splitterControl1;
		private GroupControl groupControl1;
		private LabelControl labelControl4;
		private LabelControl labelControl3;
		private LabelControl labelControl2;
		private TextEdit CdkName;
		private LabelControl labelControl1;
		private TextNumber MoneyNumber;
		private TextNumber pointNumber;
		private TextNumber creNumber;
		private BarDockControl barDockControlLeft;
		private BarManager barManager1;
		private Bar bar2;
		private BarButtonItem BarAddPostalItem;
		private Bar bar3;
		private BarStaticItem postalItemsCount;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlRight;
		private BarCheckItem CheckEdit;
		private BarButtonItem BarDeleteCheckItems;
		private PopupMenu popupMenu1;

		public FormAddCdkModel()
		{
			this.InitializeComponent();
			this.groupControl2.Controls.Add(this.postalSendsGridView);
			// Added straight to the view before AddColumns, with no caption and a fixed width of
			// 15.
			this.postalSendsGridView.View.Columns.Add(new GridColumnEx
			{
				FieldName = "Checked",
				AllowEdit = false,
				Width = 15,
				HAlignment = DevExpress.Utils.HorzAlignment.Default,
				Visible = true
			});
			this.postalSendsGridView.AddColumns(new GridColumnEx[]
			{
				new GridColumnEx
				{
					// Unlike the other columns, this one does not set Visible, so whether it shows
					// depends on GridColumnEx's default.
					FieldName = "PostalType",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "邮件类型",
					Width = 100
				},
				new GridColumnEx
				{
					FieldName = "ItemName",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "道具名称",
					Visible = true,
					Width = 200
				},
				new GridColumnEx
				{
					FieldName = "item_id",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "道具代码",
					Visible = true,
					Width = 100
				},
				new GridColumnEx
				{
					FieldName = "add_info",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "数量",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "gold",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "金币",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "endurance",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "耐久",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "upgrade",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "强化",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "amplify_option",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "红字类型",
					Width = 100,
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "amplify_value",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "数值",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "seal_flag",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "封装",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "seperate_upgrade",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "锻造",
					Visible = true
				},
				new GridColumnEx
				{
					FieldName = "Best",
					AllowEdit = false,
					HAlignment = DevExpress.Utils.HorzAlignment.Center,
					Caption = "最上级",
					Width = 90,
					Visible = true
				}
			});
			this.CheckEdit.CheckedChanged += this.CheckEdit_CheckedChanged;
			this.postalSendsGridView.View.MouseUp += this.PostalSendsGridView_MouseUp;
		}
		private void PostalSendsGridView_MouseUp(object sender, MouseEventArgs e)
		{
			// The menu opens only for a right-click with no modifier key held; Cursor.Position is
			// already in screen coordinates, which ShowPopup takes.
			if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None)
			{
				Point point = new Point(Cursor.Position.X, Cursor.Position.Y);
				this.popupMenu1.ShowPopup(point);
			}
		}

		private void FormAddCdkModel_Load(object sender, EventArgs e)
		{
			if (this.IsUpdate)
			{
				this.CdkName.Text = this.Model.CdkName;
				this.creNumber.Text = this.Model.Cre.ToString();
				this.pointNumber.Text = this.Model.Point.ToString();
				this.MoneyNumber.Text = this.Model.Money.ToString();
				// If Obj is null or ToItems returns null, the grid stays empty and the count
				// caption keeps its designer text.
				if (this.Model.Obj != null)
				{
					List<PostalSend> list = this.Model.ToItems();
					if (list != null)
					{
						this.postalSendsGridView.SetDatas(list);
						this.UpdatePostalItemsCount((uint)list.Count);
					}
				}
			}
		}

		private async void BtnSave_Click(object sender, EventArgs e)
		{
			// An empty name shows a message and writes nothing.
			if (string.IsNullOrEmpty(this.CdkName.Text))
			{
				AppCore.ShowMsg("", true, null);
			}
			else
			{
				try
				{
					AppCore.SetBusy(true);
					SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
					// Sets the session character set to match the Latin-1 text that GbkToLatin1New
					// produces for CdkName.
					sqlSugarClient.Ado.ExecuteCommand("set names latin1", Array.Empty<SugarParameter>());
					DnfCommon dnfCommon = new DnfCommon(null);
					if (this.IsUpdate)
					{
						this.Model.UpdateTime = DateTime.Now;
						this.Model.CdkName = StrHelper.GbkToLatin1New(this.CdkName.Text);
						this.Model.Cre = UtilConvert.ObjToInt(this.creNumber.Text);
						this.Model.Point = UtilConvert.ObjToInt(this.pointNumber.Text);
						this.Model.Money = UtilConvert.ObjToInt(this.MoneyNumber.Text);
					}
					else
					{
						this.Model = new CdkModel
						{
							AddTime = DateTime.Now,
							CdkName = StrHelper.GbkToLatin1New(this.CdkName.Text),
							Cre = UtilConvert.ObjToInt(this.creNumber.Text),
							Point = UtilConvert.ObjToInt(this.pointNumber.Text),
							Money = UtilConvert.ObjToInt(this.MoneyNumber.Text),
							UpdateTime = DateTime.Now,
							IsModel = this.IsModel
						};
						// A template gets this fixed Cdk text instead of a generated key.
						if (this.IsModel)
						{
							this.Model.Cdk = "此为模板";
						}
						int modelId = await dnfCommon.InsertCdkAsync(this.Model, sqlSugarClient);
						// ModelId is stored before the check, so after a failed insert the
						// negative value stays on Model while the form remains open.
						this.Model.ModelId = modelId;
						if (modelId < 0)
						{
							AppCore.ShowMsg("", false, null);
							AppCore.SetBusy(false);
							return;
						}
					}
					// Rows are read after any insert so that both paths attach items to a record
					// that already exists. An empty grid sets Obj to null, so removing every item
					// also clears the stored list.
					List<PostalSend> allDatas = this.postalSendsGridView.GetAllDatas();
					if (allDatas.Count > 0)
					{
						this.Model.SetObj(allDatas);
					}
					else
					{
						this.Model.Obj = null;
					}
					// Both the edit path and the insert path end with this write, which stores the
					// fields and Obj.
					await dnfCommon.UpdateCdkModel(this.Model, sqlSugarClient);
					AppCore.SetBusy(false);
					// Setting DialogResult on a modal dialog closes it and reports success to the
					// caller.
					base.DialogResult = DialogResult.OK;
				}
				catch (Exception ex)
				{
					// On any exception the form stays open, the busy state is cleared, and the
					// message is shown in both a dialog and the status bar.
					AppCore.ShowMsg(ex.Message, false, null);
					AppCore.ShowStatus(ex.Message, false, null);
					AppCore.SetBusy(false);
				}
			}
		}
		private void UpdatePostalItemsCount(uint count)
		{
			this.postalItemsCount.Caption = "道具数量：" + count;
		}

		private void BtnClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void BarAddPostalItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormSelectPostalItem formSelectPostalItem = new FormSelectPostalItem
			{
				StartPosition = FormStartPosition.CenterParent,
				SearchUIType = FormSelectPostalItem.SearchUIStyle.CDKEY
			};
			// The group is disabled while the rows change. A selection is rejected whole if the
			// total would exceed 30: for example, 25 existing rows plus 6 picked gives 31 and adds
			// nothing, while 25 plus 5 gives 30 and is accepted.
			if (formSelectPostalItem.ShowDialog() == DialogResult.OK)
			{
				this.groupControl2.Enabled = false;
				List<PostalSend> pendingAddlist = this.postalSendsGridView.GetAllDatas();
				int itemCount = pendingAddlist.Count + formSelectPostalItem.CdkeyItems.Count;
				if (itemCount > 30)
				{
					AppCore.ShowMsg("", true, null);
					this.groupControl2.Enabled = true;
				}
				else
				{
					pendingAddlist.AddRange(formSelectPostalItem.CdkeyItems);
					// With no bound source, the merged list is bound. Otherwise only RefDatas is
					// called and pendingAddlist is not handed to the grid.
					if (this.postalSendsGridView.Grid.DataSource == null)
					{
						this.postalSendsGridView.SetDatas(pendingAddlist);
					}
					else
					{
						this.postalSendsGridView.RefDatas();
					}
					this.UpdatePostalItemsCount((uint)pendingAddlist.Count);
					this.groupControl2.Enabled = true;
				}
			}
		}

		private void BarDeleteCheckItems_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.postalSendsGridView.DeleteCheckRow();
		}

		private void CheckEdit_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			// Subscribed in the constructor, not in InitializeComponent; passes the toggle's
			// current state to the grid.
			this.postalSendsGridView.SetEditModel(this.CheckEdit.Checked);
		}

		protected override void Dispose(bool disposing)
		{
			// components owns barManager1, the three TextNumber editors and popupMenu1, so
			// disposing it releases them.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a bottom button panel, a left info group, a splitter and a right item group.
		/// barManager1's Form is groupControl2, so the toolbar and status bar dock inside that
		/// group, and popupMenu1 reuses the same three bar items. This method hooks up the button,
		/// item-click and Load handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAddCdkModel));
			this.panelControl1 = new PanelControl();
			this.BtnClose = new SimpleButton();
			this.BtnSave = new SimpleButton();
			this.groupControl2 = new GroupControl();
			this.barDockControlLeft = new BarDockControl();
			this.barManager1 = new BarManager(this.components);
			this.bar2 = new Bar();
			this.BarAddPostalItem = new BarButtonItem();
			this.CheckEdit = new BarCheckItem();
			this.BarDeleteCheckItems = new BarButtonItem();
			this.bar3 = new Bar();
			this.postalItemsCount = new BarStaticItem();
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			this.splitterControl1 = new SplitterControl();
			this.groupControl1 = new GroupControl();
			this.MoneyNumber = new TextNumber(this.components);
			this.pointNumber = new TextNumber(this.components);
			this.creNumber = new TextNumber(this.components);
			this.labelControl4 = new LabelControl();
			this.labelControl3 = new LabelControl();
			this.labelControl2 = new LabelControl();
			this.CdkName = new TextEdit();
			this.labelControl1 = new LabelControl();
			this.popupMenu1 = new PopupMenu(this.components);
			((ISupportInitialize)this.panelControl1).BeginInit();
			this.panelControl1.SuspendLayout();
			((ISupportInitialize)this.groupControl2).BeginInit();
			this.groupControl2.SuspendLayout();
			((ISupportInitialize)this.barManager1).BeginInit();
			((ISupportInitialize)this.groupControl1).BeginInit();
			this.groupControl1.SuspendLayout();
			((ISupportInitialize)this.MoneyNumber.Properties).BeginInit();
			((ISupportInitialize)this.pointNumber.Properties).BeginInit();
			((ISupportInitialize)this.creNumber.Properties).BeginInit();
			((ISupportInitialize)this.CdkName.Properties).BeginInit();
			((ISupportInitialize)this.popupMenu1).BeginInit();
			base.SuspendLayout();
			// panelControl1
			this.panelControl1.Controls.Add(this.BtnClose);
			this.panelControl1.Controls.Add(this.BtnSave);
			this.panelControl1.Dock = DockStyle.Bottom;
			this.panelControl1.Location = new Point(0, 404);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new Size(1155, 57);
			this.panelControl1.TabIndex = 0;
			// BtnClose
			this.BtnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.BtnClose.Location = new Point(1011, 13);
			this.BtnClose.Name = "BtnClose";
			this.BtnClose.Size = new Size(138, 32);
			this.BtnClose.TabIndex = 1;
			this.BtnClose.Text = "取消";
			this.BtnClose.Click += this.BtnClose_Click;
			// BtnSave
			this.BtnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.BtnSave.Location = new Point(867, 13);
			this.BtnSave.Name = "BtnSave";
			this.BtnSave.Size = new Size(138, 32);
			this.BtnSave.TabIndex = 0;
			this.BtnSave.Text = "保存";
			this.BtnSave.Click += this.BtnSave_Click;
			// groupControl2
			this.groupControl2.Controls.Add(this.barDockControlLeft);
			this.groupControl2.Controls.Add(this.barDockControlRight);
			this.groupControl2.Controls.Add(this.barDockControlBottom);
			this.groupControl2.Controls.Add(this.barDockControlTop);
			this.groupControl2.Dock = DockStyle.Fill;
			this.groupControl2.Location = new Point(251, 0);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new Size(904, 404);
			this.groupControl2.TabIndex = 6;
			this.groupControl2.Text = "当前CDK 包含的道具列表";
			// barDockControlLeft
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(2, 55);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new Size(0, 324);
			// barManager1
			this.barManager1.Bars.AddRange(new Bar[]
			{
				this.bar2,
				this.bar3
			});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this.groupControl2;
			this.barManager1.Items.AddRange(new BarItem[]
			{
				this.BarAddPostalItem,
				this.postalItemsCount,
				this.CheckEdit,
				this.BarDeleteCheckItems
			});
			this.barManager1.MaxItemId = 4;
			this.barManager1.StatusBar = this.bar3;
			// bar2
			this.bar2.BarName = "Tools";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = BarDockStyle.Top;
			this.bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.BarAddPostalItem, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.CheckEdit, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.BarDeleteCheckItems, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph)
			});
			this.bar2.OptionsBar.AllowQuickCustomization = false;
			this.bar2.OptionsBar.DrawDragBorder = false;
			this.bar2.OptionsBar.RotateWhenVertical = false;
			this.bar2.OptionsBar.UseWholeRow = true;
			this.bar2.Text = "Tools";
			// BarAddPostalItem
			this.BarAddPostalItem.Caption = "添加道具";
			this.BarAddPostalItem.Id = 0;
			this.BarAddPostalItem.ImageOptions.Image = (Image)resources.GetObject("BarAddPostalItem.ImageOptions.Image");
			this.BarAddPostalItem.Name = "BarAddPostalItem";
			this.BarAddPostalItem.ItemClick += this.BarAddPostalItem_ItemClick;
			// CheckEdit
			this.CheckEdit.Caption = "进入编辑模式";
			this.CheckEdit.CheckBoxVisibility = CheckBoxVisibility.BeforeText;
			this.CheckEdit.Id = 2;
			this.CheckEdit.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("CheckEdit.ImageOptions.SvgImage");
			this.CheckEdit.Name = "CheckEdit";
			// BarDeleteCheckItems
			this.BarDeleteCheckItems.Caption = "删除选中道具";
			this.BarDeleteCheckItems.Id = 3;
			this.BarDeleteCheckItems.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem1.ImageOptions.SvgImage");
			this.BarDeleteCheckItems.Name = "BarDeleteCheckItems";
			this.BarDeleteCheckItems.ItemClick += this.BarDeleteCheckItems_ItemClick;
			// bar3
			this.bar3.BarName = "Status bar";
			this.bar3.CanDockStyle = BarCanDockStyle.Bottom;
			this.bar3.DockCol = 0;
			this.bar3.DockRow = 0;
			this.bar3.DockStyle = BarDockStyle.Bottom;
			this.bar3.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(this.postalItemsCount)
			});
			this.bar3.OptionsBar.AllowQuickCustomization = false;
			this.bar3.OptionsBar.DrawDragBorder = false;
			this.bar3.OptionsBar.UseWholeRow = true;
			this.bar3.Text = "Status bar";
			// postalItemsCount
			this.postalItemsCount.Caption = "道具数量：-- --";
			this.postalItemsCount.Id = 1;
			this.postalItemsCount.Name = "postalItemsCount";
			// barDockControlTop
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(2, 27);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new Size(900, 28);
			// barDockControlBottom
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(2, 379);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new Size(900, 23);
			// barDockControlRight
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(902, 55);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new Size(0, 324);
			// splitterControl1
			this.splitterControl1.Location = new Point(241, 0);
			this.splitterControl1.Name = "splitterControl1";
			this.splitterControl1.Size = new Size(10, 404);
			this.splitterControl1.TabIndex = 5;
			this.splitterControl1.TabStop = false;
			// groupControl1
			this.groupControl1.Controls.Add(this.MoneyNumber);
			this.groupControl1.Controls.Add(this.pointNumber);
			this.groupControl1.Controls.Add(this.creNumber);
			this.groupControl1.Controls.Add(this.labelControl4);
			this.groupControl1.Controls.Add(this.labelControl3);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.CdkName);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Dock = DockStyle.Left;
			this.groupControl1.Location = new Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new Size(241, 404);
			this.groupControl1.TabIndex = 4;
			this.groupControl1.Text = "Cdk信息";
			// MoneyNumber
			this.MoneyNumber.Location = new Point(71, 137);
			this.MoneyNumber.Name = "MoneyNumber";
			this.MoneyNumber.Size = new Size(162, 20);
			this.MoneyNumber.TabIndex = 9;
			// pointNumber
			this.pointNumber.Location = new Point(71, 102);
			this.pointNumber.Name = "pointNumber";
			this.pointNumber.Size = new Size(162, 20);
			this.pointNumber.TabIndex = 8;
			// creNumber
			this.creNumber.Location = new Point(71, 69);
			this.creNumber.Name = "creNumber";
			this.creNumber.Size = new Size(162, 20);
			this.creNumber.TabIndex = 7;
			// labelControl4
			this.labelControl4.Location = new Point(7, 140);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new Size(60, 14);
			this.labelControl4.TabIndex = 6;
			this.labelControl4.Text = "金币数量：";
			// labelControl3
			this.labelControl3.Location = new Point(7, 105);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new Size(60, 14);
			this.labelControl3.TabIndex = 4;
			this.labelControl3.Text = "代币数量：";
			// labelControl2
			this.labelControl2.Location = new Point(7, 72);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new Size(60, 14);
			this.labelControl2.TabIndex = 2;
			this.labelControl2.Text = "点券数量：";
			// CdkName
			this.CdkName.Location = new Point(71, 38);
			this.CdkName.Name = "cdkeyName";
			this.CdkName.Size = new Size(162, 20);
			this.CdkName.TabIndex = 1;
			// labelControl1
			this.labelControl1.Location = new Point(11, 40);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new Size(56, 14);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Cdk名称：";
			// popupMenu1
			this.popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(this.BarAddPostalItem),
				new LinkPersistInfo(this.CheckEdit, true),
				new LinkPersistInfo(this.BarDeleteCheckItems, true)
			});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			// FormAddCdkModel
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1155, 461);
			base.Controls.Add(this.groupControl2);
			base.Controls.Add(this.splitterControl1);
			base.Controls.Add(this.groupControl1);
			base.Controls.Add(this.panelControl1);
			base.Name = "FormAddCdkModel";
			this.Text = "添加CDK模板";
			this.Load += this.FormAddCdkModel_Load;
			((ISupportInitialize)this.panelControl1).EndInit();
			this.panelControl1.ResumeLayout(false);
			((ISupportInitialize)this.groupControl2).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((ISupportInitialize)this.barManager1).EndInit();
			((ISupportInitialize)this.groupControl1).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((ISupportInitialize)this.MoneyNumber.Properties).EndInit();
			((ISupportInitialize)this.pointNumber.Properties).EndInit();
			((ISupportInitialize)this.creNumber.Properties).EndInit();
			((ISupportInitialize)this.CdkName.Properties).EndInit();
			((ISupportInitialize)this.popupMenu1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
