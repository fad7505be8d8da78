using GMTool.UI.Dock.UserTool.CharacGrids;
using GMTool.UI.Exui;

namespace GMTool.UI.Dock.UserTool
{
    public partial class UserToolsEx : DevExpress.XtraEditors.XtraUserControl
    {
        #region

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserToolsEx));
            this.panel_UserButtons = new DevExpress.XtraEditors.PanelControl();
            this.BtnSearchIP = new DevExpress.XtraEditors.SimpleButton();
            this.panelLoginCharacBtns = new DevExpress.XtraEditors.PanelControl();
            this.BtnSearchReg7Day = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSearchToDayRegUsers = new DevExpress.XtraEditors.SimpleButton();
            this.checkFilterDummy = new DevExpress.XtraEditors.CheckEdit();
            this.BtnSearchLoginCharac = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSearchLoginUser = new DevExpress.XtraEditors.SimpleButton();
            this.BtnUpdatePassWord = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSearchCID = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSearchUID = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSearchCharacName = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSearchUser = new DevExpress.XtraEditors.SimpleButton();
            this.TextSearchUser = new DevExpress.XtraEditors.LookUpEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerUser = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridUserEx1 = new GridUserEx();
            this.characGridEx1 = new CharacGridEx(); 
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.skinBarSubItem1 = new DevExpress.XtraBars.SkinBarSubItem();
            this.skinPaletteDropDownButtonItem1 = new DevExpress.XtraBars.SkinPaletteDropDownButtonItem();
            this.BarCheckAllChar = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.BarCoayCharacName = new DevExpress.XtraBars.BarButtonItem();
            this.BarCoayCharacCID = new DevExpress.XtraBars.BarButtonItem();
            this.BarCoayCharacUID = new DevExpress.XtraBars.BarButtonItem();
            this.BarOpenClone = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.BarClearItemLock = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem61 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem62 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem63 = new DevExpress.XtraBars.BarButtonItem();
            this.skinBarSubItem2 = new DevExpress.XtraBars.SkinBarSubItem();
            this.BarClearTradingRestrictions = new DevExpress.XtraBars.BarButtonItem();
            this.BarServerState = new DevExpress.XtraBars.BarStaticItem();
            this.BarRefServerInfo = new DevExpress.XtraBars.BarButtonItem();
            this.BarCheckAllUser = new DevExpress.XtraBars.BarButtonItem();
            this.MenuCopyUsers = new DevExpress.XtraBars.BarSubItem();
            this.BarCopyGridUserUID = new DevExpress.XtraBars.BarButtonItem();
            this.BarCopyGridUser = new DevExpress.XtraBars.BarButtonItem();
            this.BarCopyGridUserIp = new DevExpress.XtraBars.BarButtonItem();
            this.BarClearPunUser = new DevExpress.XtraBars.BarButtonItem();
            this.BarPunUser = new DevExpress.XtraBars.BarButtonItem();
            this.BarSetGameBoss = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.BarRemoveCharAddlimit = new DevExpress.XtraBars.BarButtonItem();
            this.BarLookPwd = new DevExpress.XtraBars.BarButtonItem();
            this.BarAddCharacWriteNumber = new DevExpress.XtraBars.BarButtonItem();
            this.BtnPvfAddItems = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.BarOpenIndexUrl = new DevExpress.XtraBars.BarButtonItem();
            this.BarOpenAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem25 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem26 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem8 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem27 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem28 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem29 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem30 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem9 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem33 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem34 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem35 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem36 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem10 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem37 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem38 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem39 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem40 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem64 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem11 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem41 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem42 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem65 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem12 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem43 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem44 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem45 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem46 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem66 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem13 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem47 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem48 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem49 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem50 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem67 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem14 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem51 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem52 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem53 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem54 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem68 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem15 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem55 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem56 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem69 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem31 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem32 = new DevExpress.XtraBars.BarButtonItem();
            this.BarPostalLogCheckAllGrid = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.BarCopyPostalData = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.BarDelCheckPostalLog = new DevExpress.XtraBars.BarButtonItem();
            this.BarOpenLangListName = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.BarConvertPVPGrade = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem57 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem58 = new DevExpress.XtraBars.BarButtonItem();
            this.BarAddIndexGroup = new DevExpress.XtraBars.BarButtonItem();
            this.BarAddPostalArrSendChardatas = new DevExpress.XtraBars.BarButtonItem();
            this.GetGameItemCode = new DevExpress.XtraBars.BarCheckItem();
            this.SkinBarSubItem3 = new DevExpress.XtraBars.SkinBarSubItem();
            this.SkinItems = new DevExpress.XtraBars.SkinBarSubItem();
            this.BarAddToGuildMember = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem59 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem60 = new DevExpress.XtraBars.BarButtonItem();
            this.BarUpdateMysqlPwd = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem21 = new DevExpress.XtraBars.BarButtonItem();
            this.BarCharacAttributes = new DevExpress.XtraBars.BarButtonItem();
            this.BarUserAttributes = new DevExpress.XtraBars.BarButtonItem();
            this.BarClearPostal = new DevExpress.XtraBars.BarButtonItem();
            this.MenuGridUser = new DevExpress.XtraBars.PopupMenu(this.components);
            this.MenuGridCharac = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem70 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.panel_UserButtons)).BeginInit ();
            this.panel_UserButtons.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.panelLoginCharacBtns)).BeginInit ();
            this.panelLoginCharacBtns.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.checkFilterDummy.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.TextSearchUser.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit ();
            this.panelControl1.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerUser)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerUser.Panel1)).BeginInit ();
            this.splitContainerUser.Panel1.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerUser.Panel2)).BeginInit ();
            this.splitContainerUser.Panel2.SuspendLayout ();
            this.splitContainerUser.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit ();
            this.panelControl2.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.MenuGridUser)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.MenuGridCharac)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit ();
            this.SuspendLayout ();
            // 
            // panel_UserButtons
            // 
            this.panel_UserButtons.Controls.Add(this.BtnSearchIP);
            this.panel_UserButtons.Controls.Add(this.panelLoginCharacBtns);
            this.panel_UserButtons.Controls.Add(this.BtnUpdatePassWord);
            this.panel_UserButtons.Controls.Add(this.BtnSearchCID);
            this.panel_UserButtons.Controls.Add(this.BtnSearchUID);
            this.panel_UserButtons.Controls.Add(this.BtnSearchCharacName);
            this.panel_UserButtons.Controls.Add(this.BtnSearchUser);
            this.panel_UserButtons.Controls.Add(this.TextSearchUser);
            this.panel_UserButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_UserButtons.Location = new System.Drawing.Point(0, 0);
            this.panel_UserButtons.Name = "panel_UserButtons";
            this.panel_UserButtons.Size = new System.Drawing.Size(985, 32);
            this.panel_UserButtons.TabIndex = 1;
            // 
            // BtnSearchIP
            // 
            this.BtnSearchIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSearchIP.Location = new System.Drawing.Point(302, 3);
            this.BtnSearchIP.Name = "BtnSearchIP";
            this.BtnSearchIP.Size = new System.Drawing.Size(34, 24);
            this.BtnSearchIP.TabIndex = 7;
            this.BtnSearchIP.Text = "IP";
            this.BtnSearchIP.Click += new System.EventHandler(this.BtnSearchIP_Click);
            // 
            // panelLoginCharacBtns
            // 
            this.panelLoginCharacBtns.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLoginCharacBtns.Controls.Add(this.BtnSearchReg7Day);
            this.panelLoginCharacBtns.Controls.Add(this.BtnSearchToDayRegUsers);
            this.panelLoginCharacBtns.Controls.Add(this.checkFilterDummy);
            this.panelLoginCharacBtns.Controls.Add(this.BtnSearchLoginCharac);
            this.panelLoginCharacBtns.Controls.Add(this.BtnSearchLoginUser);
            this.panelLoginCharacBtns.Location = new System.Drawing.Point(488, 1);
            this.panelLoginCharacBtns.Name = "panelLoginCharacBtns";
            this.panelLoginCharacBtns.Size = new System.Drawing.Size(426, 28);
            this.panelLoginCharacBtns.TabIndex = 6;
            // 
            // BtnSearchReg7Day
            // 
            this.BtnSearchReg7Day.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSearchReg7Day.Location = new System.Drawing.Point(224, 2);
            this.BtnSearchReg7Day.Name = "BtnSearchReg7Day";
            this.BtnSearchReg7Day.Size = new System.Drawing.Size(79, 24);
            this.BtnSearchReg7Day.TabIndex = 13;
            this.BtnSearchReg7Day.Text = "最近7天注册";
            this.BtnSearchReg7Day.Click += new System.EventHandler(this.BtnSearchReg7Day_Click);
            // 
            // BtnSearchToDayRegUsers
            // 
            this.BtnSearchToDayRegUsers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSearchToDayRegUsers.Location = new System.Drawing.Point(141, 2);
            this.BtnSearchToDayRegUsers.Name = "BtnSearchToDayRegUsers";
            this.BtnSearchToDayRegUsers.Size = new System.Drawing.Size(79, 24);
            this.BtnSearchToDayRegUsers.TabIndex = 12;
            this.BtnSearchToDayRegUsers.Text = "今日注册用户";
            this.BtnSearchToDayRegUsers.Click += new System.EventHandler(this.BtnSearchToDayRegUsers_Click);
            // 
            // checkFilterDummy
            // 
            this.checkFilterDummy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkFilterDummy.Location = new System.Drawing.Point(310, 6);
            this.checkFilterDummy.Name = "checkFilterDummy";
            this.checkFilterDummy.Properties.Caption = "过滤假人";
            this.checkFilterDummy.Size = new System.Drawing.Size(75, 20);
            this.checkFilterDummy.TabIndex = 11;
            // 
            // BtnSearchLoginCharac
            // 
            this.BtnSearchLoginCharac.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSearchLoginCharac.Location = new System.Drawing.Point(73, 2);
            this.BtnSearchLoginCharac.Name = "BtnSearchLoginCharac";
            this.BtnSearchLoginCharac.Size = new System.Drawing.Size(64, 24);
            this.BtnSearchLoginCharac.TabIndex = 10;
            this.BtnSearchLoginCharac.Text = "在线角色";
            this.BtnSearchLoginCharac.Click += new System.EventHandler(this.BtnSearchLoginCharac_Click);
            // 
            // BtnSearchLoginUser
            // 
            this.BtnSearchLoginUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSearchLoginUser.Location = new System.Drawing.Point(2, 2);
            this.BtnSearchLoginUser.Name = "BtnSearchLoginUser";
            this.BtnSearchLoginUser.Size = new System.Drawing.Size(65, 24);
            this.BtnSearchLoginUser.TabIndex = 9;
            this.BtnSearchLoginUser.Text = "在线用户";
            this.BtnSearchLoginUser.Click += new System.EventHandler(this.BtnSearchLoginUser_Click);
            // 
            // BtnUpdatePassWord
            // 
            this.BtnUpdatePassWord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnUpdatePassWord.Location = new System.Drawing.Point(341, 3);
            this.BtnUpdatePassWord.Name = "BtnUpdatePassWord";
            this.BtnUpdatePassWord.Size = new System.Drawing.Size(56, 24);
            this.BtnUpdatePassWord.TabIndex = 5;
            this.BtnUpdatePassWord.Text = "修改密码";
            this.BtnUpdatePassWord.Click += new System.EventHandler(this.BtnUpdatePassWord_Click);
            // 
            // BtnSearchCID
            // 
            this.BtnSearchCID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSearchCID.Location = new System.Drawing.Point(263, 3);
            this.BtnSearchCID.Name = "BtnSearchCID";
            this.BtnSearchCID.Size = new System.Drawing.Size(34, 24);
            this.BtnSearchCID.TabIndex = 4;
            this.BtnSearchCID.Text = "CID";
            this.BtnSearchCID.Click += new System.EventHandler(this.BtnSearchCID_Click);
            // 
            // BtnSearchUID
            // 
            this.BtnSearchUID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSearchUID.Location = new System.Drawing.Point(224, 3);
            this.BtnSearchUID.Name = "BtnSearchUID";
            this.BtnSearchUID.Size = new System.Drawing.Size(34, 24);
            this.BtnSearchUID.TabIndex = 3;
            this.BtnSearchUID.Text = "UID";
            this.BtnSearchUID.Click += new System.EventHandler(this.BtnSearchUID_Click);
            // 
            // BtnSearchCharacName
            // 
            this.BtnSearchCharacName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSearchCharacName.Location = new System.Drawing.Point(184, 3);
            this.BtnSearchCharacName.Name = "BtnSearchCharacName";
            this.BtnSearchCharacName.Size = new System.Drawing.Size(34, 24);
            this.BtnSearchCharacName.TabIndex = 2;
            this.BtnSearchCharacName.Text = "角色";
            this.BtnSearchCharacName.Click += new System.EventHandler(this.BtnSearchCharacName_Click);
            // 
            // BtnSearchUser
            // 
            this.BtnSearchUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSearchUser.Location = new System.Drawing.Point(146, 3);
            this.BtnSearchUser.Name = "BtnSearchUser";
            this.BtnSearchUser.Size = new System.Drawing.Size(34, 24);
            this.BtnSearchUser.TabIndex = 1;
            this.BtnSearchUser.Text = "账号";
            this.BtnSearchUser.Click += new System.EventHandler(this.BtnSearchUser_Click);
            // 
            // TextSearchUser
            // 
            this.TextSearchUser.Location = new System.Drawing.Point(5, 5);
            this.TextSearchUser.Name = "TextSearchUser";
            this.TextSearchUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TextSearchUser.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.TextSearchUser.Size = new System.Drawing.Size(135, 20);
            this.TextSearchUser.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.splitContainerUser);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 32);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(985, 125);
            this.panelControl1.TabIndex = 2;
            // 
            // splitContainerUser
            // 
            this.splitContainerUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerUser.Location = new System.Drawing.Point(2, 2);
            this.splitContainerUser.Name = "splitContainerUser";
            // 
            // splitContainerUser.Panel1
            // 
            this.splitContainerUser.Panel1.Controls.Add(this.gridUserEx1);
            this.splitContainerUser.Panel1.Text = "Panel1";
            // 
            // splitContainerUser.Panel2
            // 
            this.splitContainerUser.Panel2.Controls.Add(this.characGridEx1);
            this.splitContainerUser.Panel2.Text = "Panel2";
            this.splitContainerUser.Size = new System.Drawing.Size(981, 121);
            this.splitContainerUser.SplitterPosition = 477;
            this.splitContainerUser.TabIndex = 4;
            // 
            // gridUserEx1
            // 
            this.gridUserEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUserEx1.Location = new System.Drawing.Point(0, 0);
            this.gridUserEx1.Name = "gridUserEx1";
            this.gridUserEx1.Size = new System.Drawing.Size(477, 121);
            this.gridUserEx1.TabIndex = 0;
            // 
            // characGridEx1
            // 
            this.characGridEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.characGridEx1.ExStyle = GridCharacStyle.角色列表;
            this.characGridEx1.IsCharacBackups = false;
            this.characGridEx1.Location = new System.Drawing.Point(0, 0);
            this.characGridEx1.Name = "characGridEx1";
            this.characGridEx1.Size = new System.Drawing.Size(494, 121);
            this.characGridEx1.TabIndex = 0;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl1.Location = new System.Drawing.Point(0, 157);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(985, 10);
            this.splitterControl1.TabIndex = 3;
            this.splitterControl1.TabStop = false;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.xtraTabControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 167);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(985, 306);
            this.panelControl2.TabIndex = 4;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 2);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(981, 302);
            this.xtraTabControl1.TabIndex = 1;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.skinBarSubItem1,
            this.skinPaletteDropDownButtonItem1,
            this.BarCheckAllChar,
            this.barSubItem1,
            this.BarCoayCharacName,
            this.BarCoayCharacCID,
            this.BarCoayCharacUID,
            this.BarOpenClone,
            this.barSubItem2,
            this.BarClearItemLock,
            this.skinBarSubItem2,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.barButtonItem11,
            this.BarClearTradingRestrictions,
            this.BarServerState,
            this.BarRefServerInfo,
            this.BarCheckAllUser,
            this.MenuCopyUsers,
            this.BarCopyGridUserUID,
            this.BarCopyGridUser,
            this.BarCopyGridUserIp,
            this.BarClearPunUser,
            this.BarPunUser,
            this.BarSetGameBoss,
            this.barButtonItem19,
            this.BarRemoveCharAddlimit,
            this.BarLookPwd,
            this.BarAddCharacWriteNumber,
            this.BtnPvfAddItems,
            this.barSubItem4,
            this.barButtonItem12,
            this.barSubItem5,
            this.barSubItem6,
            this.BarPostalLogCheckAllGrid,
            this.barSubItem7,
            this.barButtonItem17,
            this.barButtonItem18,
            this.BarCopyPostalData,
            this.barButtonItem22,
            this.barButtonItem23,
            this.BarDelCheckPostalLog,
            this.BarOpenLangListName,
            this.barButtonItem13,
            this.barButtonItem31,
            this.barButtonItem32,
            this.barSubItem8,
            this.barSubItem9,
            this.barSubItem10,
            this.barSubItem11,
            this.barSubItem12,
            this.barSubItem13,
            this.barSubItem14,
            this.barSubItem15,
            this.barButtonItem20,
            this.barButtonItem24,
            this.barButtonItem25,
            this.barButtonItem26,
            this.barButtonItem27,
            this.barButtonItem28,
            this.barButtonItem29,
            this.barButtonItem30,
            this.barButtonItem33,
            this.barButtonItem34,
            this.barButtonItem35,
            this.barButtonItem36,
            this.barButtonItem37,
            this.barButtonItem38,
            this.barButtonItem39,
            this.barButtonItem40,
            this.barButtonItem41,
            this.barButtonItem42,
            this.barButtonItem43,
            this.barButtonItem44,
            this.barButtonItem45,
            this.barButtonItem46,
            this.barButtonItem47,
            this.barButtonItem48,
            this.barButtonItem49,
            this.barButtonItem50,
            this.barCheckItem1,
            this.barButtonItem51,
            this.barButtonItem52,
            this.barButtonItem53,
            this.barButtonItem54,
            this.barButtonItem55,
            this.barButtonItem56,
            this.BarConvertPVPGrade,
            this.barButtonItem57,
            this.barButtonItem58,
            this.BarAddIndexGroup,
            this.BarAddPostalArrSendChardatas,
            this.GetGameItemCode,
            this.BarOpenIndexUrl,
            this.BarOpenAbout,
            this.SkinBarSubItem3,
            this.SkinItems,
            this.BarAddToGuildMember,
            this.barButtonItem59,
            this.barButtonItem60,
            this.barButtonItem61,
            this.barButtonItem62,
            this.barButtonItem63,
            this.BarUpdateMysqlPwd,
            this.barButtonItem21,
            this.BarCharacAttributes,
            this.BarUserAttributes,
            this.barButtonItem14,
            this.barButtonItem15,
            this.barButtonItem16,
            this.barButtonItem64,
            this.barButtonItem65,
            this.barButtonItem66,
            this.barButtonItem67,
            this.barButtonItem68,
            this.barButtonItem69,
            this.BarClearPostal,
            this.barButtonItem70});
            this.barManager1.MaxItemId = 140;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(985, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 473);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(985, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 473);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(985, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 473);
            // 
            // skinBarSubItem1
            // 
            this.skinBarSubItem1.Caption = "skinBarSubItem1";
            this.skinBarSubItem1.Id = 0;
            this.skinBarSubItem1.Name = "skinBarSubItem1";
            // 
            // skinPaletteDropDownButtonItem1
            // 
            this.skinPaletteDropDownButtonItem1.Enabled = false;
            this.skinPaletteDropDownButtonItem1.Id = 2;
            this.skinPaletteDropDownButtonItem1.Name = "skinPaletteDropDownButtonItem1";
            // 
            // BarCheckAllChar
            // 
            this.BarCheckAllChar.Caption = "全选 (Ctrl + A)";
            this.BarCheckAllChar.Id = 3;
            this.BarCheckAllChar.Name = "BarCheckAllChar";
            this.BarCheckAllChar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckAllChar_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "复制";
            this.barSubItem1.Id = 6;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCoayCharacName),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCoayCharacCID),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCoayCharacUID)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // BarCoayCharacName
            // 
            this.BarCoayCharacName.Caption = "角色名";
            this.BarCoayCharacName.Id = 7;
            this.BarCoayCharacName.Name = "BarCoayCharacName";
            this.BarCoayCharacName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCoayCharacName_ItemClick);
            // 
            // BarCoayCharacCID
            // 
            this.BarCoayCharacCID.Caption = "CID";
            this.BarCoayCharacCID.Id = 8;
            this.BarCoayCharacCID.Name = "BarCoayCharacCID";
            this.BarCoayCharacCID.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCoayCharacCID_ItemClick);
            // 
            // BarCoayCharacUID
            // 
            this.BarCoayCharacUID.Caption = "UID";
            this.BarCoayCharacUID.Id = 9;
            this.BarCoayCharacUID.Name = "BarCoayCharacUID";
            this.BarCoayCharacUID.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCoayCharacUID_ItemClick);
            // 
            // BarOpenClone
            // 
            this.BarOpenClone.Caption = "克隆/备份";
            this.BarOpenClone.Id = 12;
            this.BarOpenClone.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarOpenClone.ImageOptions.SvgImage")));
            this.BarOpenClone.Name = "BarOpenClone";
            this.BarOpenClone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarOpenClone_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "超级功能";
            this.barSubItem2.Id = 14;
            this.barSubItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem2.ImageOptions.SvgImage")));
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarClearItemLock),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem61),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem11),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem62),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem63)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // BarClearItemLock
            // 
            this.BarClearItemLock.Caption = "装备一键解锁";
            this.BarClearItemLock.Id = 15;
            this.BarClearItemLock.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarClearItemLock.ImageOptions.SvgImage")));
            this.BarClearItemLock.Name = "BarClearItemLock";
            this.BarClearItemLock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "清空已穿戴装备";
            this.barButtonItem1.Id = 17;
            this.barButtonItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem61
            // 
            this.barButtonItem61.Caption = "清空账号仓库";
            this.barButtonItem61.Id = 122;
            this.barButtonItem61.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem61.ImageOptions.Image")));
            this.barButtonItem61.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem61.ImageOptions.LargeImage")));
            this.barButtonItem61.Name = "barButtonItem61";
            this.barButtonItem61.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "清空仓库";
            this.barButtonItem2.Id = 18;
            this.barButtonItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem2.ImageOptions.SvgImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "清空背包";
            this.barButtonItem3.Id = 19;
            this.barButtonItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem3.ImageOptions.SvgImage")));
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "清空宠物";
            this.barButtonItem4.Id = 20;
            this.barButtonItem4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem4.ImageOptions.SvgImage")));
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "清空宠物装备";
            this.barButtonItem5.Id = 21;
            this.barButtonItem5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem5.ImageOptions.SvgImage")));
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "清空时装";
            this.barButtonItem6.Id = 22;
            this.barButtonItem6.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem6.ImageOptions.SvgImage")));
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "清空主线任务";
            this.barButtonItem7.Id = 23;
            this.barButtonItem7.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem7.ImageOptions.SvgImage")));
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "称号簿满级";
            this.barButtonItem8.Id = 24;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "开启左右槽";
            this.barButtonItem9.Id = 25;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "解除装备等级限制";
            this.barButtonItem10.Id = 26;
            this.barButtonItem10.Name = "barButtonItem10";
            this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "解除地图难度限制";
            this.barButtonItem11.Id = 27;
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem62
            // 
            this.barButtonItem62.Caption = "副职业满级";
            this.barButtonItem62.Id = 123;
            this.barButtonItem62.Name = "barButtonItem62";
            this.barButtonItem62.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // barButtonItem63
            // 
            this.barButtonItem63.Caption = "无限负重";
            this.barButtonItem63.Id = 124;
            this.barButtonItem63.Name = "barButtonItem63";
            this.barButtonItem63.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // skinBarSubItem2
            // 
            this.skinBarSubItem2.Caption = "skinBarSubItem2";
            this.skinBarSubItem2.Id = 16;
            this.skinBarSubItem2.Name = "skinBarSubItem2";
            // 
            // BarClearTradingRestrictions
            // 
            this.BarClearTradingRestrictions.Caption = "解决不符交易限制";
            this.BarClearTradingRestrictions.Id = 28;
            this.BarClearTradingRestrictions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarClearTradingRestrictions.ImageOptions.SvgImage")));
            this.BarClearTradingRestrictions.Name = "BarClearTradingRestrictions";
            this.BarClearTradingRestrictions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarClearTradingRestrictions_ItemClick);
            // 
            // BarServerState
            // 
            this.BarServerState.Caption = "ServerInfo";
            this.BarServerState.Id = 29;
            this.BarServerState.Name = "BarServerState";
            // 
            // BarRefServerInfo
            // 
            this.BarRefServerInfo.Caption = "刷新";
            this.BarRefServerInfo.Id = 30;
            this.BarRefServerInfo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarRefServerInfo.ImageOptions.SvgImage")));
            this.BarRefServerInfo.Name = "BarRefServerInfo";
            // 
            // BarCheckAllUser
            // 
            this.BarCheckAllUser.Caption = "全选(Ctrl + A)";
            this.BarCheckAllUser.Id = 31;
            this.BarCheckAllUser.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarCheckAllUser.ImageOptions.SvgImage")));
            this.BarCheckAllUser.Name = "BarCheckAllUser";
            this.BarCheckAllUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCheckAllUser_ItemClick);
            // 
            // MenuCopyUsers
            // 
            this.MenuCopyUsers.Caption = "复制";
            this.MenuCopyUsers.Id = 32;
            this.MenuCopyUsers.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCopyGridUserUID),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCopyGridUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCopyGridUserIp)});
            this.MenuCopyUsers.Name = "MenuCopyUsers";
            // 
            // BarCopyGridUserUID
            // 
            this.BarCopyGridUserUID.Caption = "UID";
            this.BarCopyGridUserUID.Id = 33;
            this.BarCopyGridUserUID.Name = "BarCopyGridUserUID";
            this.BarCopyGridUserUID.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCopyGridUserUID_ItemClick);
            // 
            // BarCopyGridUser
            // 
            this.BarCopyGridUser.Caption = "账号";
            this.BarCopyGridUser.Id = 34;
            this.BarCopyGridUser.Name = "BarCopyGridUser";
            this.BarCopyGridUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCopyGridUser_ItemClick);
            // 
            // BarCopyGridUserIp
            // 
            this.BarCopyGridUserIp.Caption = "IP";
            this.BarCopyGridUserIp.Id = 35;
            this.BarCopyGridUserIp.Name = "BarCopyGridUserIp";
            this.BarCopyGridUserIp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCopyGridUserIp_ItemClick);
            // 
            // BarClearPunUser
            // 
            this.BarClearPunUser.Caption = "解封";
            this.BarClearPunUser.Id = 36;
            this.BarClearPunUser.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BarClearPunUser.ImageOptions.Image")));
            this.BarClearPunUser.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BarClearPunUser.ImageOptions.LargeImage")));
            this.BarClearPunUser.Name = "BarClearPunUser";
            this.BarClearPunUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarClearPunUser_ItemClick);
            // 
            // BarPunUser
            // 
            this.BarPunUser.Caption = "封号";
            this.BarPunUser.Id = 37;
            this.BarPunUser.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BarPunUser.ImageOptions.Image")));
            this.BarPunUser.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BarPunUser.ImageOptions.LargeImage")));
            this.BarPunUser.Name = "BarPunUser";
            this.BarPunUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarPunUser_ItemClick);
            // 
            // BarSetGameBoss
            // 
            this.BarSetGameBoss.Caption = "设置为GM";
            this.BarSetGameBoss.Id = 38;
            this.BarSetGameBoss.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BarSetGameBoss.ImageOptions.Image")));
            this.BarSetGameBoss.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BarSetGameBoss.ImageOptions.LargeImage")));
            this.BarSetGameBoss.Name = "BarSetGameBoss";
            this.BarSetGameBoss.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSetGameBoss_ItemClick);
            // 
            // barButtonItem19
            // 
            this.barButtonItem19.Caption = "取消为GM";
            this.barButtonItem19.Id = 39;
            this.barButtonItem19.Name = "barButtonItem19";
            this.barButtonItem19.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem19_ItemClick);
            // 
            // BarRemoveCharAddlimit
            // 
            this.BarRemoveCharAddlimit.Caption = "解除角色创建限制";
            this.BarRemoveCharAddlimit.Id = 40;
            this.BarRemoveCharAddlimit.Name = "BarRemoveCharAddlimit";
            this.BarRemoveCharAddlimit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarRemoveCharAddlimit_ItemClick);
            // 
            // BarLookPwd
            // 
            this.BarLookPwd.Caption = "查看密码";
            this.BarLookPwd.Id = 41;
            this.BarLookPwd.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarLookPwd.ImageOptions.SvgImage")));
            this.BarLookPwd.Name = "BarLookPwd";
            this.BarLookPwd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarLookPwd_ItemClick);
            // 
            // BarAddCharacWriteNumber
            // 
            this.BarAddCharacWriteNumber.Caption = "增加一个角色栏位";
            this.BarAddCharacWriteNumber.Id = 42;
            this.BarAddCharacWriteNumber.Name = "BarAddCharacWriteNumber";
            this.BarAddCharacWriteNumber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarAddCharacWriteNumber_ItemClick);
            // 
            // BtnPvfAddItems
            // 
            this.BtnPvfAddItems.Caption = "从PVF导入代码表(F)";
            this.BtnPvfAddItems.Id = 43;
            this.BtnPvfAddItems.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnPvfAddItems.ImageOptions.Image")));
            this.BtnPvfAddItems.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BtnPvfAddItems.ImageOptions.LargeImage")));
            this.BtnPvfAddItems.Name = "BtnPvfAddItems";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "帮助(H)";
            this.barSubItem4.Id = 44;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarOpenIndexUrl),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarOpenAbout, true)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // BarOpenIndexUrl
            // 
            this.BarOpenIndexUrl.Caption = "加入官方交流群";
            this.BarOpenIndexUrl.Id = 115;
            this.BarOpenIndexUrl.Name = "BarOpenIndexUrl";
            // 
            // BarOpenAbout
            // 
            this.BarOpenAbout.Caption = "关于 GMTool";
            this.BarOpenAbout.Id = 116;
            this.BarOpenAbout.Name = "BarOpenAbout";
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "barButtonItem12";
            this.barButtonItem12.Id = 45;
            this.barButtonItem12.Name = "barButtonItem12";
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "转职";
            this.barSubItem5.Id = 46;
            this.barSubItem5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem5.ImageOptions.SvgImage")));
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem8, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem10, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem11),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem12, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem13),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem14, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem15, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem31, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem32, true)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = "鬼剑士";
            this.barSubItem6.Id = 47;
            this.barSubItem6.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem6.ImageOptions.Image")));
            this.barSubItem6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem24),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem25),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem26),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem14, true)});
            this.barSubItem6.Name = "barSubItem6";
            // 
            // barButtonItem20
            // 
            this.barButtonItem20.Caption = "剑魂";
            this.barButtonItem20.Id = 76;
            this.barButtonItem20.Name = "barButtonItem20";
            this.barButtonItem20.Tag = "1";
            this.barButtonItem20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem14_ItemClick);
            // 
            // barButtonItem24
            // 
            this.barButtonItem24.Caption = "鬼泣";
            this.barButtonItem24.Id = 77;
            this.barButtonItem24.Name = "barButtonItem24";
            this.barButtonItem24.Tag = "2";
            this.barButtonItem24.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem14_ItemClick);
            // 
            // barButtonItem25
            // 
            this.barButtonItem25.Caption = "狂战";
            this.barButtonItem25.Id = 78;
            this.barButtonItem25.Name = "barButtonItem25";
            this.barButtonItem25.Tag = "3";
            this.barButtonItem25.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem14_ItemClick);
            // 
            // barButtonItem26
            // 
            this.barButtonItem26.Caption = "修罗";
            this.barButtonItem26.Id = 79;
            this.barButtonItem26.Name = "barButtonItem26";
            this.barButtonItem26.Tag = "4";
            this.barButtonItem26.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem14_ItemClick);
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Caption = "鬼剑士";
            this.barButtonItem14.Id = 129;
            this.barButtonItem14.Name = "barButtonItem14";
            this.barButtonItem14.Tag = "0";
            this.barButtonItem14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem14_ItemClick);
            // 
            // barSubItem8
            // 
            this.barSubItem8.Caption = "神枪手(男)";
            this.barSubItem8.Id = 68;
            this.barSubItem8.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem8.ImageOptions.Image")));
            this.barSubItem8.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem27),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem28),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem29),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem30),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem15, true)});
            this.barSubItem8.Name = "barSubItem8";
            // 
            // barButtonItem27
            // 
            this.barButtonItem27.Caption = "漫游枪手";
            this.barButtonItem27.Id = 80;
            this.barButtonItem27.Name = "barButtonItem27";
            this.barButtonItem27.Tag = "1";
            this.barButtonItem27.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem15_ItemClick);
            // 
            // barButtonItem28
            // 
            this.barButtonItem28.Caption = "枪炮师";
            this.barButtonItem28.Id = 81;
            this.barButtonItem28.Name = "barButtonItem28";
            this.barButtonItem28.Tag = "2";
            this.barButtonItem28.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem15_ItemClick);
            // 
            // barButtonItem29
            // 
            this.barButtonItem29.Caption = "机械师";
            this.barButtonItem29.Id = 82;
            this.barButtonItem29.Name = "barButtonItem29";
            this.barButtonItem29.Tag = "3";
            this.barButtonItem29.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem15_ItemClick);
            // 
            // barButtonItem30
            // 
            this.barButtonItem30.Caption = "弹药专家";
            this.barButtonItem30.Id = 83;
            this.barButtonItem30.Name = "barButtonItem30";
            this.barButtonItem30.Tag = "4";
            this.barButtonItem30.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem15_ItemClick);
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = "神枪手";
            this.barButtonItem15.Id = 130;
            this.barButtonItem15.Name = "barButtonItem15";
            this.barButtonItem15.Tag = "0";
            this.barButtonItem15.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem15_ItemClick);
            // 
            // barSubItem9
            // 
            this.barSubItem9.Caption = "神枪手(女)";
            this.barSubItem9.Id = 69;
            this.barSubItem9.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem9.ImageOptions.Image")));
            this.barSubItem9.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem33),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem34),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem35),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem36),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem16, true)});
            this.barSubItem9.Name = "barSubItem9";
            // 
            // barButtonItem33
            // 
            this.barButtonItem33.Caption = "漫游枪手";
            this.barButtonItem33.Id = 84;
            this.barButtonItem33.Name = "barButtonItem33";
            this.barButtonItem33.Tag = "1";
            this.barButtonItem33.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem16_ItemClick);
            // 
            // barButtonItem34
            // 
            this.barButtonItem34.Caption = "枪炮师";
            this.barButtonItem34.Id = 85;
            this.barButtonItem34.Name = "barButtonItem34";
            this.barButtonItem34.Tag = "2";
            this.barButtonItem34.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem16_ItemClick);
            // 
            // barButtonItem35
            // 
            this.barButtonItem35.Caption = "机械师";
            this.barButtonItem35.Id = 86;
            this.barButtonItem35.Name = "barButtonItem35";
            this.barButtonItem35.Tag = "3";
            this.barButtonItem35.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem16_ItemClick);
            // 
            // barButtonItem36
            // 
            this.barButtonItem36.Caption = "弹药专家";
            this.barButtonItem36.Id = 87;
            this.barButtonItem36.Name = "barButtonItem36";
            this.barButtonItem36.Tag = "4";
            this.barButtonItem36.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem16_ItemClick);
            // 
            // barButtonItem16
            // 
            this.barButtonItem16.Caption = "神枪手(女)";
            this.barButtonItem16.Id = 131;
            this.barButtonItem16.Name = "barButtonItem16";
            this.barButtonItem16.Tag = "0";
            this.barButtonItem16.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem16_ItemClick);
            // 
            // barSubItem10
            // 
            this.barSubItem10.Caption = "魔法师(女)";
            this.barSubItem10.Id = 70;
            this.barSubItem10.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem10.ImageOptions.Image")));
            this.barSubItem10.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem37),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem38),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem39),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem40),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem64, true)});
            this.barSubItem10.Name = "barSubItem10";
            // 
            // barButtonItem37
            // 
            this.barButtonItem37.Caption = "元素师";
            this.barButtonItem37.Id = 88;
            this.barButtonItem37.Name = "barButtonItem37";
            this.barButtonItem37.Tag = "1";
            this.barButtonItem37.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem64_ItemClick);
            // 
            // barButtonItem38
            // 
            this.barButtonItem38.Caption = "召唤师";
            this.barButtonItem38.Id = 89;
            this.barButtonItem38.Name = "barButtonItem38";
            this.barButtonItem38.Tag = "2";
            this.barButtonItem38.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem64_ItemClick);
            // 
            // barButtonItem39
            // 
            this.barButtonItem39.Caption = "战斗法师";
            this.barButtonItem39.Id = 90;
            this.barButtonItem39.Name = "barButtonItem39";
            this.barButtonItem39.Tag = "3";
            this.barButtonItem39.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem64_ItemClick);
            // 
            // barButtonItem40
            // 
            this.barButtonItem40.Caption = "魔道学着";
            this.barButtonItem40.Id = 91;
            this.barButtonItem40.Name = "barButtonItem40";
            this.barButtonItem40.Tag = "4";
            this.barButtonItem40.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem64_ItemClick);
            // 
            // barButtonItem64
            // 
            this.barButtonItem64.Caption = "魔法师 (女)";
            this.barButtonItem64.Id = 132;
            this.barButtonItem64.Name = "barButtonItem64";
            this.barButtonItem64.Tag = "0";
            this.barButtonItem64.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem64_ItemClick);
            // 
            // barSubItem11
            // 
            this.barSubItem11.Caption = "魔法师(男)";
            this.barSubItem11.Id = 71;
            this.barSubItem11.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem11.ImageOptions.Image")));
            this.barSubItem11.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem41),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem42),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem65, true)});
            this.barSubItem11.Name = "barSubItem11";
            // 
            // barButtonItem41
            // 
            this.barButtonItem41.Caption = "元素爆破师";
            this.barButtonItem41.Id = 92;
            this.barButtonItem41.Name = "barButtonItem41";
            this.barButtonItem41.Tag = "1";
            this.barButtonItem41.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem65_ItemClick);
            // 
            // barButtonItem42
            // 
            this.barButtonItem42.Caption = "冰冻之心";
            this.barButtonItem42.Id = 93;
            this.barButtonItem42.Name = "barButtonItem42";
            this.barButtonItem42.Tag = "2";
            this.barButtonItem42.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem65_ItemClick);
            // 
            // barButtonItem65
            // 
            this.barButtonItem65.Caption = "魔法师(男)";
            this.barButtonItem65.Id = 133;
            this.barButtonItem65.Name = "barButtonItem65";
            this.barButtonItem65.Tag = "0";
            this.barButtonItem65.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem65_ItemClick);
            // 
            // barSubItem12
            // 
            this.barSubItem12.Caption = "格斗家(女)";
            this.barSubItem12.Id = 72;
            this.barSubItem12.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem12.ImageOptions.Image")));
            this.barSubItem12.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem43),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem44),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem45),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem46),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem66, true)});
            this.barSubItem12.Name = "barSubItem12";
            // 
            // barButtonItem43
            // 
            this.barButtonItem43.Caption = "气功师";
            this.barButtonItem43.Id = 94;
            this.barButtonItem43.Name = "barButtonItem43";
            this.barButtonItem43.Tag = "1";
            this.barButtonItem43.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarFighterFemale_ItemClick);
            // 
            // barButtonItem44
            // 
            this.barButtonItem44.Caption = "散打";
            this.barButtonItem44.Id = 95;
            this.barButtonItem44.Name = "barButtonItem44";
            this.barButtonItem44.Tag = "2";
            this.barButtonItem44.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarFighterFemale_ItemClick);
            // 
            // barButtonItem45
            // 
            this.barButtonItem45.Caption = "街霸";
            this.barButtonItem45.Id = 96;
            this.barButtonItem45.Name = "barButtonItem45";
            this.barButtonItem45.Tag = "3";
            this.barButtonItem45.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarFighterFemale_ItemClick);
            // 
            // barButtonItem46
            // 
            this.barButtonItem46.Caption = "柔道家";
            this.barButtonItem46.Id = 97;
            this.barButtonItem46.Name = "barButtonItem46";
            this.barButtonItem46.Tag = "4";
            this.barButtonItem46.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarFighterFemale_ItemClick);
            // 
            // barButtonItem66
            // 
            this.barButtonItem66.Caption = "格斗家 (女)";
            this.barButtonItem66.Id = 134;
            this.barButtonItem66.Name = "barButtonItem66";
            this.barButtonItem66.Tag = "0";
            this.barButtonItem66.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarFighterFemale_ItemClick);
            // 
            // barSubItem13
            // 
            this.barSubItem13.Caption = "格斗家(男)";
            this.barSubItem13.Id = 73;
            this.barSubItem13.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem13.ImageOptions.Image")));
            this.barSubItem13.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem47),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem48),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem49),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem50),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem67, true)});
            this.barSubItem13.Name = "barSubItem13";
            // 
            // barButtonItem47
            // 
            this.barButtonItem47.Caption = "气功师";
            this.barButtonItem47.Id = 98;
            this.barButtonItem47.Name = "barButtonItem47";
            this.barButtonItem47.Tag = "1";
            this.barButtonItem47.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarFighterMale_ItemClick);
            // 
            // barButtonItem48
            // 
            this.barButtonItem48.Caption = "散打";
            this.barButtonItem48.Id = 99;
            this.barButtonItem48.Name = "barButtonItem48";
            this.barButtonItem48.Tag = "2";
            this.barButtonItem48.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarFighterMale_ItemClick);
            // 
            // barButtonItem49
            // 
            this.barButtonItem49.Caption = "街霸";
            this.barButtonItem49.Id = 100;
            this.barButtonItem49.Name = "barButtonItem49";
            this.barButtonItem49.Tag = "3";
            this.barButtonItem49.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarFighterMale_ItemClick);
            // 
            // barButtonItem50
            // 
            this.barButtonItem50.Caption = "柔道家";
            this.barButtonItem50.Id = 101;
            this.barButtonItem50.Name = "barButtonItem50";
            this.barButtonItem50.Tag = "4";
            this.barButtonItem50.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarFighterMale_ItemClick);
            // 
            // barButtonItem67
            // 
            this.barButtonItem67.Caption = "格斗家(男)";
            this.barButtonItem67.Id = 135;
            this.barButtonItem67.Name = "barButtonItem67";
            this.barButtonItem67.Tag = "0";
            this.barButtonItem67.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarFighterMale_ItemClick);
            // 
            // barSubItem14
            // 
            this.barSubItem14.Caption = "圣职者";
            this.barSubItem14.Id = 74;
            this.barSubItem14.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem14.ImageOptions.Image")));
            this.barSubItem14.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem51),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem52),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem53),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem54),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem68, true)});
            this.barSubItem14.Name = "barSubItem14";
            // 
            // barButtonItem51
            // 
            this.barButtonItem51.Caption = "圣骑士";
            this.barButtonItem51.Id = 103;
            this.barButtonItem51.Name = "barButtonItem51";
            this.barButtonItem51.Tag = "1";
            this.barButtonItem51.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarPriest_ItemClick);
            // 
            // barButtonItem52
            // 
            this.barButtonItem52.Caption = "蓝拳天使";
            this.barButtonItem52.Id = 104;
            this.barButtonItem52.Name = "barButtonItem52";
            this.barButtonItem52.Tag = "2";
            this.barButtonItem52.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarPriest_ItemClick);
            // 
            // barButtonItem53
            // 
            this.barButtonItem53.Caption = "驱魔师";
            this.barButtonItem53.Id = 105;
            this.barButtonItem53.Name = "barButtonItem53";
            this.barButtonItem53.Tag = "3";
            this.barButtonItem53.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarPriest_ItemClick);
            // 
            // barButtonItem54
            // 
            this.barButtonItem54.Caption = "复仇者";
            this.barButtonItem54.Id = 106;
            this.barButtonItem54.Name = "barButtonItem54";
            this.barButtonItem54.Tag = "4";
            this.barButtonItem54.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarPriest_ItemClick);
            // 
            // barButtonItem68
            // 
            this.barButtonItem68.Caption = "圣职者";
            this.barButtonItem68.Id = 136;
            this.barButtonItem68.Name = "barButtonItem68";
            this.barButtonItem68.Tag = "0";
            this.barButtonItem68.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarPriest_ItemClick);
            // 
            // barSubItem15
            // 
            this.barSubItem15.Caption = "暗夜使者";
            this.barSubItem15.Id = 75;
            this.barSubItem15.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem15.ImageOptions.Image")));
            this.barSubItem15.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem55),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem56),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem69, true)});
            this.barSubItem15.Name = "barSubItem15";
            // 
            // barButtonItem55
            // 
            this.barButtonItem55.Caption = "刺客";
            this.barButtonItem55.Id = 107;
            this.barButtonItem55.Name = "barButtonItem55";
            this.barButtonItem55.Tag = "1";
            this.barButtonItem55.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarThief_ItemClick);
            // 
            // barButtonItem56
            // 
            this.barButtonItem56.Caption = "死灵术士";
            this.barButtonItem56.Id = 108;
            this.barButtonItem56.Name = "barButtonItem56";
            this.barButtonItem56.Tag = "2";
            this.barButtonItem56.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarThief_ItemClick);
            // 
            // barButtonItem69
            // 
            this.barButtonItem69.Caption = "暗夜使者";
            this.barButtonItem69.Id = 137;
            this.barButtonItem69.Name = "barButtonItem69";
            this.barButtonItem69.Tag = "0";
            this.barButtonItem69.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarThief_ItemClick);
            // 
            // barButtonItem31
            // 
            this.barButtonItem31.Caption = "暗黑武士";
            this.barButtonItem31.Id = 66;
            this.barButtonItem31.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem31.ImageOptions.Image")));
            this.barButtonItem31.Name = "barButtonItem31";
            this.barButtonItem31.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarDarkKnight_ItemClick);
            // 
            // barButtonItem32
            // 
            this.barButtonItem32.Caption = "缔造者";
            this.barButtonItem32.Id = 67;
            this.barButtonItem32.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem32.ImageOptions.Image")));
            this.barButtonItem32.Name = "barButtonItem32";
            this.barButtonItem32.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCreator_ItemClick);
            // 
            // BarPostalLogCheckAllGrid
            // 
            this.BarPostalLogCheckAllGrid.Caption = "全选";
            this.BarPostalLogCheckAllGrid.Id = 48;
            this.BarPostalLogCheckAllGrid.Name = "BarPostalLogCheckAllGrid";
            // 
            // barSubItem7
            // 
            this.barSubItem7.Caption = "复制";
            this.barSubItem7.Id = 49;
            this.barSubItem7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCopyPostalData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem22),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem23)});
            this.barSubItem7.Name = "barSubItem7";
            // 
            // BarCopyPostalData
            // 
            this.BarCopyPostalData.Caption = "道具代码";
            this.BarCopyPostalData.Id = 52;
            this.BarCopyPostalData.Name = "BarCopyPostalData";
            // 
            // barButtonItem22
            // 
            this.barButtonItem22.Caption = "发件人";
            this.barButtonItem22.Id = 53;
            this.barButtonItem22.Name = "barButtonItem22";
            // 
            // barButtonItem23
            // 
            this.barButtonItem23.Caption = "收件人";
            this.barButtonItem23.Id = 54;
            this.barButtonItem23.Name = "barButtonItem23";
            // 
            // barButtonItem17
            // 
            this.barButtonItem17.Caption = "道具代码";
            this.barButtonItem17.Id = 50;
            this.barButtonItem17.Name = "barButtonItem17";
            // 
            // barButtonItem18
            // 
            this.barButtonItem18.Caption = "发件人";
            this.barButtonItem18.Id = 51;
            this.barButtonItem18.Name = "barButtonItem18";
            // 
            // BarDelCheckPostalLog
            // 
            this.BarDelCheckPostalLog.Caption = "删除选中邮件";
            this.BarDelCheckPostalLog.Id = 55;
            this.BarDelCheckPostalLog.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarDelCheckPostalLog.ImageOptions.SvgImage")));
            this.BarDelCheckPostalLog.Name = "BarDelCheckPostalLog";
            // 
            // BarOpenLangListName
            // 
            this.BarOpenLangListName.Caption = "游戏文字过滤(G)";
            this.BarOpenLangListName.Id = 56;
            this.BarOpenLangListName.Name = "BarOpenLangListName";
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "活动管理";
            this.barButtonItem13.Id = 57;
            this.barButtonItem13.Name = "barButtonItem13";
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 102;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // BarConvertPVPGrade
            // 
            this.BarConvertPVPGrade.Caption = "设置PVP等级";
            this.BarConvertPVPGrade.Id = 109;
            this.BarConvertPVPGrade.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BarConvertPVPGrade.ImageOptions.Image")));
            this.BarConvertPVPGrade.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BarConvertPVPGrade.ImageOptions.LargeImage")));
            this.BarConvertPVPGrade.Name = "BarConvertPVPGrade";
            // 
            // barButtonItem57
            // 
            this.barButtonItem57.Caption = "打开主界面";
            this.barButtonItem57.Id = 110;
            this.barButtonItem57.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem57.ImageOptions.SvgImage")));
            this.barButtonItem57.Name = "barButtonItem57";
            // 
            // barButtonItem58
            // 
            this.barButtonItem58.Caption = "退出";
            this.barButtonItem58.Id = 111;
            this.barButtonItem58.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem58.ImageOptions.Image")));
            this.barButtonItem58.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem58.ImageOptions.LargeImage")));
            this.barButtonItem58.Name = "barButtonItem58";
            // 
            // BarAddIndexGroup
            // 
            this.BarAddIndexGroup.Caption = "加入官方交流群";
            this.BarAddIndexGroup.Id = 112;
            this.BarAddIndexGroup.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarAddIndexGroup.ImageOptions.SvgImage")));
            this.BarAddIndexGroup.Name = "BarAddIndexGroup";
            // 
            // BarAddPostalArrSendChardatas
            // 
            this.BarAddPostalArrSendChardatas.Caption = "添加到批量邮件";
            this.BarAddPostalArrSendChardatas.Id = 113;
            this.BarAddPostalArrSendChardatas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarAddPostalArrSendChardatas.ImageOptions.SvgImage")));
            this.BarAddPostalArrSendChardatas.Name = "BarAddPostalArrSendChardatas";
            this.BarAddPostalArrSendChardatas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarAddPostalArrSendChardatas_ItemClick);
            // 
            // GetGameItemCode
            // 
            this.GetGameItemCode.Caption = "代码获取器(W)";
            this.GetGameItemCode.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.GetGameItemCode.Id = 114;
            this.GetGameItemCode.Name = "GetGameItemCode";
            // 
            // SkinBarSubItem3
            // 
            this.SkinBarSubItem3.Caption = "skinBarSubItem3";
            this.SkinBarSubItem3.Id = 117;
            this.SkinBarSubItem3.Name = "SkinBarSubItem3";
            // 
            // SkinItems
            // 
            this.SkinItems.Caption = "主题(M)";
            this.SkinItems.Id = 118;
            this.SkinItems.Name = "SkinItems";
            // 
            // BarAddToGuildMember
            // 
            this.BarAddToGuildMember.Caption = "加入到指定公会";
            this.BarAddToGuildMember.Id = 119;
            this.BarAddToGuildMember.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BarAddToGuildMember.ImageOptions.Image")));
            this.BarAddToGuildMember.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BarAddToGuildMember.ImageOptions.LargeImage")));
            this.BarAddToGuildMember.Name = "BarAddToGuildMember";
            this.BarAddToGuildMember.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarAddToGuildMember_ItemClick);
            // 
            // barButtonItem59
            // 
            this.barButtonItem59.Caption = "直连|高速下载器";
            this.barButtonItem59.Id = 120;
            this.barButtonItem59.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem59.ImageOptions.SvgImage")));
            this.barButtonItem59.Name = "barButtonItem59";
            // 
            // barButtonItem60
            // 
            this.barButtonItem60.Caption = "企业级发卡平台";
            this.barButtonItem60.Id = 121;
            this.barButtonItem60.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem60.ImageOptions.Image")));
            this.barButtonItem60.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem60.ImageOptions.LargeImage")));
            this.barButtonItem60.Name = "barButtonItem60";
            // 
            // BarUpdateMysqlPwd
            // 
            this.BarUpdateMysqlPwd.Caption = "修改密码(U)";
            this.BarUpdateMysqlPwd.Enabled = false;
            this.BarUpdateMysqlPwd.Id = 125;
            this.BarUpdateMysqlPwd.Name = "BarUpdateMysqlPwd";
            // 
            // barButtonItem21
            // 
            this.barButtonItem21.Caption = "封号";
            this.barButtonItem21.Id = 126;
            this.barButtonItem21.Name = "barButtonItem21";
            // 
            // BarCharacAttributes
            // 
            this.BarCharacAttributes.Caption = "属性";
            this.BarCharacAttributes.Id = 127;
            this.BarCharacAttributes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarCharacAttributes.ImageOptions.SvgImage")));
            this.BarCharacAttributes.Name = "BarCharacAttributes";
            this.BarCharacAttributes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarCharacAttributes_ItemClick);
            // 
            // BarUserAttributes
            // 
            this.BarUserAttributes.Caption = "属性";
            this.BarUserAttributes.Id = 128;
            this.BarUserAttributes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarUserAttributes.ImageOptions.SvgImage")));
            this.BarUserAttributes.Name = "BarUserAttributes";
            this.BarUserAttributes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarUserAttributes_ItemClick);
            // 
            // BarClearPostal
            // 
            this.BarClearPostal.Caption = "清空邮件";
            this.BarClearPostal.Id = 138;
            this.BarClearPostal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("BarClearPostal.ImageOptions.SvgImage")));
            this.BarClearPostal.Name = "BarClearPostal";
            this.BarClearPostal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarClearPostal_ItemClick);
            // 
            // MenuGridUser
            // 
            this.MenuGridUser.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCheckAllUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuCopyUsers, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarPunUser, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarClearPunUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarSetGameBoss, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem19),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarRemoveCharAddlimit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarAddCharacWriteNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarLookPwd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarUserAttributes, true)});
            this.MenuGridUser.Manager = this.barManager1;
            this.MenuGridUser.Name = "MenuGridUser";
            // 
            // MenuGridCharac
            // 
            this.MenuGridCharac.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCheckAllChar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarOpenClone, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarClearTradingRestrictions, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarConvertPVPGrade),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarAddPostalArrSendChardatas, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarAddToGuildMember, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarClearPostal, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarCharacAttributes, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem70, true)});
            this.MenuGridCharac.Manager = this.barManager1;
            this.MenuGridCharac.Name = "MenuGridCharac";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // popupMenu2
            // 
            this.popupMenu2.Manager = this.barManager1;
            this.popupMenu2.Name = "popupMenu2";
            // 
            // barButtonItem70
            // 
            this.barButtonItem70.Caption = "开发测试";
            this.barButtonItem70.Id = 139;
            this.barButtonItem70.Name = "barButtonItem70";
            this.barButtonItem70.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarSuperFunction_ItemClick);
            // 
            // UserToolsEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panel_UserButtons);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UserToolsEx";
            this.Size = new System.Drawing.Size(985, 473);
            this.Load += new System.EventHandler(this.UserToolsEx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_UserButtons)).EndInit();
            this.panel_UserButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLoginCharacBtns)).EndInit();
            this.panelLoginCharacBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkFilterDummy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextSearchUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerUser.Panel1)).EndInit();
            this.splitContainerUser.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerUser.Panel2)).EndInit();
            this.splitContainerUser.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerUser)).EndInit();
            this.splitContainerUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MenuGridUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MenuGridCharac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
