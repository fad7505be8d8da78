using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraWaitForm;
using GMTool.Models.DnfSql.d_taiwan;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_billing;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.Panels.SearchCre.Data;
using GMTool.UI.Exui;
using GMTool.UI.Exui.Grids;
using SqlSugar;

namespace GMTool.UI.Dock.UserTool.Panels.SearchCre
{
	public partial class SearchCreEx : XtraUserControl
	{
		private async void BtnSearch2_Click(object sender, EventArgs e)
		{
			this.gridEx2.SetDatas(null);
			this.SetGridColumnView();
			this.SetFormEnable(true);
			try
			{
				await Task.Run(() => this.QueryCeraBalanceAsync());
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true, null);
			}
			this.SetFormEnable(false);
		}

		private async Task QueryCeraBalanceAsync()
		{
			SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Database.taiwan_billing, null, true);
			if (this.Search2Style == CreStyle.点券)
			{
				List<cash_cera> list = new List<cash_cera>();
				switch (this.Search2Type)
				{
				case CreSearchRange.全服前20名:
					list = await sqlSugarClient.Queryable<cash_cera, accounts>((cash_cera a, accounts b) => new JoinQueryInfos(JoinType.Right, a.account == b.UID.ToString())).Select<cash_cera>().OrderBy((cash_cera a) => a.cera, OrderByType.Desc).ToPageListAsync(0, 20);
					break;
				case CreSearchRange.选中账号:
				{
					SearchUserData accData = AppCore.UserCheckData;
					if (accData == null)
					{
						AppCore.ShowStatus("", true, null);
						return;
					}
					list = await sqlSugarClient.Queryable<cash_cera, accounts>((cash_cera a, accounts b) => new JoinQueryInfos(JoinType.Right, a.account == b.UID.ToString())).Select<cash_cera>().Where((cash_cera a) => a.account == accData.UID.ToString()).OrderBy((cash_cera a) => a.cera, OrderByType.Desc).ToListAsync();
					break;
				}
				case CreSearchRange.大于等于此金额:
				{
					int num = this.textNumber.Text.ObjToInt();
					list = await sqlSugarClient.Queryable<cash_cera, accounts>((cash_cera a, accounts b) => new JoinQueryInfos(JoinType.Right, a.account == b.UID.ToString())).Select<cash_cera>().Where((cash_cera a) => a.cera >= num).OrderBy((cash_cera a) => a.cera, OrderByType.Desc).ToListAsync();
					break;
				}
				}
				this.gridEx2.SetDatas(list);
			}
			else
			{
				List<cash_cera_point> pointList = new List<cash_cera_point>();
				switch (this.Search2Type)
				{
				case CreSearchRange.全服前20名:
					pointList = await sqlSugarClient.Queryable<cash_cera_point, accounts>((cash_cera_point a, accounts b) => new JoinQueryInfos(JoinType.Right, a.account == b.UID.ToString())).Select<cash_cera_point>().OrderBy((cash_cera_point a) => a.cera_point, OrderByType.Desc).ToPageListAsync(0, 20);
					break;
				case CreSearchRange.选中账号:
				{
					SearchUserData pointAccData = AppCore.UserCheckData;
					if (pointAccData == null)
					{
						AppCore.ShowStatus("", true, null);
						return;
					}
					pointList = await sqlSugarClient.Queryable<cash_cera_point, accounts>((cash_cera_point a, accounts b) => new JoinQueryInfos(JoinType.Right, a.account == b.UID.ToString())).Select<cash_cera_point>().Where((cash_cera_point a) => a.account == pointAccData.UID.ToString()).OrderBy((cash_cera_point a) => a.cera_point, OrderByType.Desc).ToListAsync();
					break;
				}
				case CreSearchRange.大于等于此金额:
				{
					int pointNum = this.textNumber.Text.ObjToInt();
					pointList = await sqlSugarClient.Queryable<cash_cera_point, accounts>((cash_cera_point a, accounts b) => new JoinQueryInfos(JoinType.Right, a.account == b.UID.ToString())).Select<cash_cera_point>().Where((cash_cera_point a) => a.cera_point >= pointNum).OrderBy((cash_cera_point a) => a.cera_point, OrderByType.Desc).ToListAsync();
					break;
				}
				}
				this.gridEx2.SetDatas(pointList);
			}
		}

		private async void SearchButton_Click(object sender, EventArgs e)
		{
			this.SetGridVisible(true);
			try
			{
				await Task.Run(() => this.QueryPurchaseLogAsync());
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true, null);
			}
			this.SetGridVisible(false);
		}

		private async Task QueryPurchaseLogAsync()
		{
			SearchCharacStyle searchCharacStyle = (SearchCharacStyle)this.ComSearchCharacStyle.SelectedIndex;
			CreStyle nowCreStyle = (CreStyle)this.ComCreStyle.SelectedIndex;
			this.billingDb = AppCore.NowSql.Db(Database.taiwan_billing, null, true);
			this.billingDb.Ado.ExecuteCommand("set names latin1");
			if (nowCreStyle == CreStyle.点券)
			{
				List<log_purchase_history> list = new List<log_purchase_history>();
				switch (searchCharacStyle)
				{
				case SearchCharacStyle.角色:
				{
					CharacAllData charData = AppCore.CharacCheckData;
					if (charData == null)
					{
						AppCore.ShowStatus("", true, null);
						return;
					}
					list = await this.QueryPurchaseByCharacAsync(charData);
					break;
				}
				case SearchCharacStyle.账号:
				{
					SearchUserData userData = AppCore.UserCheckData;
					if (userData == null)
					{
						AppCore.ShowStatus("", true, null);
						return;
					}
					list = await this.QueryPurchaseByAccountAsync(userData);
					break;
				}
				case SearchCharacStyle.商城编号:
					list = await this.QueryPurchaseByItemAsync((uint)this.TextSelectShopId.Text.ObjToInt());
					break;
				}
				this.gridEx1.SetDatas(list);
				AppCore.ShowStatus(string.Format("消费记录查询完毕 记录数：{0}", list.Count), false, null);
			}
			else
			{
				List<log_point_history> pointList = new List<log_point_history>();
				switch (searchCharacStyle)
				{
				case SearchCharacStyle.角色:
				{
					CharacAllData pointCharData = AppCore.CharacCheckData;
					if (pointCharData == null)
					{
						AppCore.ShowStatus("", true, null);
						return;
					}
					pointList = await this.QueryPointByCharacAsync(pointCharData);
					break;
				}
				case SearchCharacStyle.账号:
				{
					SearchUserData pointUserData = AppCore.UserCheckData;
					if (pointUserData == null)
					{
						AppCore.ShowStatus("", true, null);
						return;
					}
					pointList = await this.QueryPointByAccountAsync(pointUserData);
					break;
				}
				case SearchCharacStyle.商城编号:
					pointList = await this.QueryPointByItemAsync((uint)this.TextSelectShopId.Text.ObjToInt());
					break;
				}
				this.gridEx1.SetDatas(pointList);
			}
		}

		private async Task<List<log_purchase_history>> QueryPurchaseByAccountAsync(SearchUserData userData)
		{
			return await this.billingDb.Queryable<log_purchase_history, accounts, cash_cera_Search, charac_info>((log_purchase_history a, accounts b, cash_cera_Search c, charac_info d) => new JoinQueryInfos(
				JoinType.Left, a.account_id == b.UID.ToString(),
				JoinType.Left, c.account == a.account_id,
				JoinType.Left, d.charac_name == a.charac_id)).Where((log_purchase_history a) => a.account_id == userData.UID.ToString()).Select<log_purchase_history>().ToListAsync();
		}

		private async Task<List<log_purchase_history>> QueryPurchaseByCharacAsync(CharacAllData charData)
		{
			List<log_purchase_history> list = await this.billingDb.Queryable<log_purchase_history, accounts, cash_cera_Search, charac_info>((log_purchase_history a, accounts b, cash_cera_Search c, charac_info d) => new JoinQueryInfos(
				JoinType.Left, a.account_id == b.UID.ToString(),
				JoinType.Left, c.account == a.account_id,
				JoinType.Left, d.charac_name == a.charac_id)).Where((log_purchase_history a) => a.charac_id == charData.CharName).Select<log_purchase_history>().ToListAsync();
			if (list == null || list.Count == 0)
			{
				AppCore.ShowStatus("", false, null);
			}
			return list;
		}

		private async Task<List<log_purchase_history>> QueryPurchaseByItemAsync(uint itemID)
		{
			int shopItemId = (int)itemID;
			return await this.billingDb.Queryable<log_purchase_history, accounts, cash_cera_Search, charac_info>((log_purchase_history a, accounts b, cash_cera_Search c, charac_info d) => new JoinQueryInfos(
				JoinType.Left, a.account_id == b.UID.ToString(),
				JoinType.Left, c.account == a.account_id,
				JoinType.Left, d.charac_name == a.charac_id)).Where((log_purchase_history a) => a.item_id == shopItemId).Select<log_purchase_history>().ToListAsync();
		}

		private async Task<List<log_point_history>> QueryPointByAccountAsync(SearchUserData userData)
		{
			return await this.billingDb.Queryable<log_point_history, accounts, cash_cera_Search, charac_info>((log_point_history a, accounts b, cash_cera_Search c, charac_info d) => new JoinQueryInfos(
				JoinType.Left, a.account_id == b.UID.ToString(),
				JoinType.Left, c.account == a.account_id,
				JoinType.Left, d.charac_name == a.charac_id)).Where((log_point_history a) => a.account_id == userData.UID.ToString()).Select<log_point_history>().ToListAsync();
		}

		private async Task<List<log_point_history>> QueryPointByCharacAsync(CharacAllData charData)
		{
			List<log_point_history> list = await this.billingDb.Queryable<log_point_history, accounts, cash_cera_Search, charac_info>((log_point_history a, accounts b, cash_cera_Search c, charac_info d) => new JoinQueryInfos(
				JoinType.Left, a.account_id == b.UID.ToString(),
				JoinType.Left, c.account == a.account_id,
				JoinType.Left, d.charac_name == a.charac_id)).Where((log_point_history a) => a.charac_id == charData.CharName).Select<log_point_history>().ToListAsync();
			if (list == null || list.Count == 0)
			{
				AppCore.ShowStatus("", false, null);
			}
			return list;
		}

		private async Task<List<log_point_history>> QueryPointByItemAsync(uint itemID)
		{
			int shopItemId = (int)itemID;
			return await this.billingDb.Queryable<log_point_history, accounts, cash_cera_Search, charac_info>((log_point_history a, accounts b, cash_cera_Search c, charac_info d) => new JoinQueryInfos(
				JoinType.Left, a.account_id == b.UID.ToString(),
				JoinType.Left, c.account == a.account_id,
				JoinType.Left, d.charac_name == a.charac_id)).Where((log_point_history a) => a.item_id == shopItemId).Select<log_point_history>().ToListAsync();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.NavBarTop = new OfficeNavigationBar();
			this.navigationBarItem1 = new NavigationBarItem();
			this.navigationBarItem2 = new NavigationBarItem();
			this.TabIndex = new XtraTabControl();
			this.xtraTabPage1 = new XtraTabPage();
			this.progressPanel1 = new ProgressPanel();
			this.gridEx1 = new GridEx();
			this.panelControl1 = new PanelControl();
			this.BtnSearch = new SimpleButton();
			this.TextSelectShopId = new ButtonEdit();
			this.ComSearchCharacStyle = new ComboBoxEdit();
			this.ComCreStyle = new ComboBoxEdit();
			this.xtraTabPage2 = new XtraTabPage();
			this.gridEx2 = new GridEx();
			this.panelControl2 = new PanelControl();
			this.BtnSearch2 = new SimpleButton();
			this.textNumber = new TextNumber(this.components);
			this.comSearcyStyle = new ComboBoxEdit();
			this.ComCreStyle2 = new ComboBoxEdit();
			this.ProgressPanel2 = new ProgressPanel();
			((ISupportInitialize)this.NavBarTop).BeginInit();
			((ISupportInitialize)this.TabIndex).BeginInit();
			this.TabIndex.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((ISupportInitialize)this.panelControl1).BeginInit();
			this.panelControl1.SuspendLayout();
			((ISupportInitialize)this.TextSelectShopId.Properties).BeginInit();
			((ISupportInitialize)this.ComSearchCharacStyle.Properties).BeginInit();
			((ISupportInitialize)this.ComCreStyle.Properties).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			((ISupportInitialize)this.panelControl2).BeginInit();
			this.panelControl2.SuspendLayout();
			((ISupportInitialize)this.textNumber.Properties).BeginInit();
			((ISupportInitialize)this.comSearcyStyle.Properties).BeginInit();
			((ISupportInitialize)this.ComCreStyle2.Properties).BeginInit();
			base.SuspendLayout();
			this.NavBarTop.AnimateItemPressing = false;
			this.NavBarTop.AppearanceItem.Normal.Font = new global::System.Drawing.Font("Segoe UI", 12f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.NavBarTop.AppearanceItem.Normal.Options.UseFont = true;
			this.NavBarTop.AutoSize = false;
			this.NavBarTop.BackColor = global::System.Drawing.Color.Transparent;
			this.NavBarTop.Cursor = Cursors.Hand;
			this.NavBarTop.CustomizationButtonVisibility = CustomizationButtonVisibility.Hidden;
			this.NavBarTop.Dock = DockStyle.Top;
			this.NavBarTop.Font = new global::System.Drawing.Font("微软雅黑", 6.75f, global::System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 134);
			this.NavBarTop.Items.AddRange(new NavigationBarItem[]
			{
				this.navigationBarItem1,
				this.navigationBarItem2
			});
			this.NavBarTop.Location = new global::System.Drawing.Point(0, 0);
			this.NavBarTop.Name = "NavBarTop";
			this.NavBarTop.Size = new global::System.Drawing.Size(832, 27);
			this.NavBarTop.TabIndex = 18;
			this.NavBarTop.Text = "officeNavigationBar1";
			this.NavBarTop.ViewMode = OfficeNavigationBarViewMode.DropDown;
			this.navigationBarItem1.Name = "navigationBarItem1";
			this.navigationBarItem1.Text = "点券消费记录";
			this.navigationBarItem2.Name = "navigationBarItem2";
			this.navigationBarItem2.Text = "点券详情";
			this.TabIndex.Dock = DockStyle.Fill;
			this.TabIndex.Location = new global::System.Drawing.Point(0, 27);
			this.TabIndex.Name = "TabIndex";
			this.TabIndex.SelectedTabPage = this.xtraTabPage1;
			this.TabIndex.Size = new global::System.Drawing.Size(832, 331);
			this.TabIndex.TabIndex = 19;
			this.TabIndex.TabPages.AddRange(new XtraTabPage[]
			{
				this.xtraTabPage1,
				this.xtraTabPage2
			});
			this.xtraTabPage1.Controls.Add(this.progressPanel1);
			this.xtraTabPage1.Controls.Add(this.gridEx1);
			this.xtraTabPage1.Controls.Add(this.panelControl1);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new global::System.Drawing.Size(830, 301);
			this.xtraTabPage1.Text = "xtraTabPage1";
			this.progressPanel1.Appearance.BackColor = global::System.Drawing.Color.Transparent;
			this.progressPanel1.Appearance.Options.UseBackColor = true;
			this.progressPanel1.Dock = DockStyle.Fill;
			this.progressPanel1.Location = new global::System.Drawing.Point(0, 40);
			this.progressPanel1.Name = "progressPanel1";
			this.progressPanel1.Size = new global::System.Drawing.Size(830, 261);
			this.progressPanel1.TabIndex = 2;
			this.progressPanel1.Text = "progressPanel1";
			this.progressPanel1.Visible = false;
			this.gridEx1.Dock = DockStyle.Fill;
			this.gridEx1.Location = new global::System.Drawing.Point(0, 40);
			this.gridEx1.Name = "gridEx1";
			this.gridEx1.Size = new global::System.Drawing.Size(830, 261);
			this.gridEx1.TabIndex = 1;
			this.panelControl1.Controls.Add(this.BtnSearch);
			this.panelControl1.Controls.Add(this.TextSelectShopId);
			this.panelControl1.Controls.Add(this.ComSearchCharacStyle);
			this.panelControl1.Controls.Add(this.ComCreStyle);
			this.panelControl1.Dock = DockStyle.Top;
			this.panelControl1.Location = new global::System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new global::System.Drawing.Size(830, 40);
			this.panelControl1.TabIndex = 0;
			this.BtnSearch.Location = new global::System.Drawing.Point(203, 10);
			this.BtnSearch.Name = "BtnSearch";
			this.BtnSearch.Size = new global::System.Drawing.Size(80, 23);
			this.BtnSearch.TabIndex = 3;
			this.BtnSearch.Text = "查询";
			this.BtnSearch.Click += this.SearchButton_Click;
			this.TextSelectShopId.Location = new global::System.Drawing.Point(203, 10);
			this.TextSelectShopId.Name = "TextSelectShopId";
			this.TextSelectShopId.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			this.TextSelectShopId.Size = new global::System.Drawing.Size(100, 20);
			this.TextSelectShopId.TabIndex = 2;
			this.TextSelectShopId.Visible = false;
			this.TextSelectShopId.ButtonClick += this.TextSelectShopId_ButtonClick;
			this.ComSearchCharacStyle.EditValue = "角色";
			this.ComSearchCharacStyle.Location = new global::System.Drawing.Point(102, 10);
			this.ComSearchCharacStyle.Name = "ComSearchCharacStyle";
			this.ComSearchCharacStyle.Properties.AllowFocused = false;
			this.ComSearchCharacStyle.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.ComSearchCharacStyle.Properties.Items.AddRange(new object[]
			{
				"角色",
				"账号",
				"商城编号"
			});
			this.ComSearchCharacStyle.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.ComSearchCharacStyle.Size = new global::System.Drawing.Size(86, 20);
			this.ComSearchCharacStyle.TabIndex = 1;
			this.ComCreStyle.EditValue = "点券";
			this.ComCreStyle.Location = new global::System.Drawing.Point(22, 10);
			this.ComCreStyle.Name = "ComCreStyle";
			this.ComCreStyle.Properties.AllowFocused = false;
			this.ComCreStyle.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.ComCreStyle.Properties.Items.AddRange(new object[]
			{
				"点券",
				"代币券"
			});
			this.ComCreStyle.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.ComCreStyle.Size = new global::System.Drawing.Size(74, 20);
			this.ComCreStyle.TabIndex = 0;
			this.xtraTabPage2.Controls.Add(this.ProgressPanel2);
			this.xtraTabPage2.Controls.Add(this.gridEx2);
			this.xtraTabPage2.Controls.Add(this.panelControl2);
			this.xtraTabPage2.Name = "xtraTabPage2";
			this.xtraTabPage2.Size = new global::System.Drawing.Size(830, 301);
			this.xtraTabPage2.Text = "xtraTabPage2";
			this.gridEx2.Dock = DockStyle.Fill;
			this.gridEx2.Location = new global::System.Drawing.Point(0, 44);
			this.gridEx2.Name = "gridEx2";
			this.gridEx2.Size = new global::System.Drawing.Size(830, 257);
			this.gridEx2.TabIndex = 2;
			this.panelControl2.Controls.Add(this.BtnSearch2);
			this.panelControl2.Controls.Add(this.textNumber);
			this.panelControl2.Controls.Add(this.comSearcyStyle);
			this.panelControl2.Controls.Add(this.ComCreStyle2);
			this.panelControl2.Dock = DockStyle.Top;
			this.panelControl2.Location = new global::System.Drawing.Point(0, 0);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new global::System.Drawing.Size(830, 44);
			this.panelControl2.TabIndex = 1;
			this.BtnSearch2.Location = new global::System.Drawing.Point(217, 11);
			this.BtnSearch2.Name = "BtnSearch2";
			this.BtnSearch2.Size = new global::System.Drawing.Size(75, 23);
			this.BtnSearch2.TabIndex = 3;
			this.BtnSearch2.Text = "查询";
			this.textNumber.Location = new global::System.Drawing.Point(217, 12);
			this.textNumber.Name = "textNumber";
			this.textNumber.Size = new global::System.Drawing.Size(100, 20);
			this.textNumber.TabIndex = 2;
			this.textNumber.Visible = false;
			this.comSearcyStyle.EditValue = "全服前20名";
			this.comSearcyStyle.Location = new global::System.Drawing.Point(88, 12);
			this.comSearcyStyle.Name = "comSearcyStyle";
			this.comSearcyStyle.Properties.AllowFocused = false;
			this.comSearcyStyle.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.comSearcyStyle.Properties.Items.AddRange(new object[]
			{
				"全服前20名",
				"选中账号",
				"大于等于此金额"
			});
			this.comSearcyStyle.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.comSearcyStyle.Size = new global::System.Drawing.Size(123, 20);
			this.comSearcyStyle.TabIndex = 1;
			this.ComCreStyle2.EditValue = "点券";
			this.ComCreStyle2.Location = new global::System.Drawing.Point(16, 12);
			this.ComCreStyle2.Name = "ComCreStyle2";
			this.ComCreStyle2.Properties.AllowFocused = false;
			this.ComCreStyle2.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.ComCreStyle2.Properties.Items.AddRange(new object[]
			{
				"点券",
				"代币券"
			});
			this.ComCreStyle2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.ComCreStyle2.Size = new global::System.Drawing.Size(66, 20);
			this.ComCreStyle2.TabIndex = 0;
			this.ProgressPanel2.Appearance.BackColor = global::System.Drawing.Color.Transparent;
			this.ProgressPanel2.Appearance.Options.UseBackColor = true;
			this.ProgressPanel2.Dock = DockStyle.Fill;
			this.ProgressPanel2.Location = new global::System.Drawing.Point(0, 44);
			this.ProgressPanel2.Name = "progressPanel2";
			this.ProgressPanel2.Size = new global::System.Drawing.Size(830, 257);
			this.ProgressPanel2.TabIndex = 3;
			this.ProgressPanel2.Text = "progressPanel2";
			this.ProgressPanel2.Visible = false;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.TabIndex);
			base.Controls.Add(this.NavBarTop);
			base.Name = "SearchCreEx";
			base.Size = new global::System.Drawing.Size(832, 358);
			base.Load += this.SearchCreEx_Load;
			((ISupportInitialize)this.NavBarTop).EndInit();
			((ISupportInitialize)this.TabIndex).EndInit();
			this.TabIndex.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((ISupportInitialize)this.panelControl1).EndInit();
			this.panelControl1.ResumeLayout(false);
			((ISupportInitialize)this.TextSelectShopId.Properties).EndInit();
			((ISupportInitialize)this.ComSearchCharacStyle.Properties).EndInit();
			((ISupportInitialize)this.ComCreStyle.Properties).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			((ISupportInitialize)this.panelControl2).EndInit();
			this.panelControl2.ResumeLayout(false);
			((ISupportInitialize)this.textNumber.Properties).EndInit();
			((ISupportInitialize)this.comSearcyStyle.Properties).EndInit();
			((ISupportInitialize)this.ComCreStyle2.Properties).EndInit();
			base.ResumeLayout(false);
		}

		private IContainer components = null;

		private OfficeNavigationBar NavBarTop;

		private NavigationBarItem navigationBarItem1;

		private NavigationBarItem navigationBarItem2;

		private new XtraTabControl TabIndex;

		private XtraTabPage xtraTabPage1;

		private XtraTabPage xtraTabPage2;

		private GridEx gridEx1;

		private PanelControl panelControl1;

		private SimpleButton BtnSearch;

		private ButtonEdit TextSelectShopId;

		private ComboBoxEdit ComSearchCharacStyle;

		private ComboBoxEdit ComCreStyle;

		private ProgressPanel progressPanel1;

		private GridEx gridEx2;

		private PanelControl panelControl2;

		private SimpleButton BtnSearch2;

		private TextNumber textNumber;

		private ComboBoxEdit comSearcyStyle;

		private ComboBoxEdit ComCreStyle2;

		private ProgressPanel ProgressPanel2;
	}
}
