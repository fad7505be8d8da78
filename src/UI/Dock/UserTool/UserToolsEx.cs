/*
 * Provides a user-control for searching accounts and characters and for acting on the rows a user
 * picks. The constructor binds the search box to an in-memory keyword list and wires grid, resize
 * and key events. It also builds one PVP-grade menu item per enum member and one tab page per
 * XtraTabNames member. Pressing Enter runs the search type chosen in the settings. Context-menu
 * items read the checked row from gridUserEx1 or characGridEx1, then copy a value, open a dialog
 * or run a query. Each tab's panel is created the first time that page is selected, except the
 * send-postal panel, which is created at construction.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using GMTool.AppData;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.UI;
using GMTool.PublicClass;
using GMTool.UI.Dock.UserTool.BackupsCharac;
using GMTool.UI.Dock.UserTool.CharacAttributes;
using GMTool.UI.Dock.UserTool.MapSearchTimes;
using GMTool.UI.Dock.UserTool.Panels;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt;
using GMTool.UI.Dock.UserTool.Panels.Pun;
using GMTool.UI.Dock.UserTool.Panels.SearchCre;
using GMTool.UI.Exui;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool
{
	public partial class UserToolsEx : XtraUserControl
	{
		#region Initialization

		public UserToolsEx()
		{
			searchKeyWordLogs = new List<SearchUserKeyWordLog>();
			components = null;
			InitializeComponent();
			// The search box uses searchKeyWordLogs as its lookup source, with KeyWord as both
			// display and value member. This is the same list instance that AddSearchKeyWordLog
			// later appends to.
			ExtendClass.BindLookUp(TextSearchUser, searchKeyWordLogs, "KeyWord", "KeyWord", "", true);
			TextSearchUser.Properties.NullValuePrompt = "查询内容";
			// SetDefautSearchEditText at the end of the constructor then assigns Text from the
			// settings.
			TextSearchUser.EditValue = "19974";
			SizeChanged += UserToolsEx_SizeChanged;
			characGridEx1.SizeChanged += characGridEx1_SizeChanged;
			gridUserEx1.Grid.MouseUp += UserGrid_MouseUp;
			characGridEx1.Grid.MouseUp += CharacGrid_MouseUp;
			// Each PvpGrade member becomes one item under BarConvertPVPGrade. Its numeric value is
			// kept in Tag, and BarPVPGrade_ItemClick reads it back as the grade to write.
			var enums = EnumberHelper.EnumToList<CharacExplainSS.PvpGrade>();
			foreach (var item in enums)
			{
				BarButtonItem btn = new BarButtonItem();
				btn.Caption = item.EnumName;
				btn.Tag = item.EnumValue;
				BarConvertPVPGrade.AddItem(btn);
				btn.ItemClick += BarPVPGrade_ItemClick;
			}
			// Page captions are the exact enum names, because xtraTabControl1_SelectedPageChanged
			// turns the caption back into an XtraTabNames value with Enum.Parse.
			var tabsName = EnumberHelper.EnumToList<XtraTabNames>();
			foreach (var item in tabsName)
			{
				xtraTabControl1.TabPages.Add(new XtraTabPage()
				{
					Text = item.EnumName
				});
			}
			xtraTabControl1.SelectedPageChanged += xtraTabControl1_SelectedPageChanged;
			// The send-postal panel is built now and placed on the first page, so it exists before
			// any page change. Because the field is then non-null, the 发送邮件 case in the page
			// handler never builds a second one. characGridEx1_SizeChanged also resizes this panel
			// through the same field.
			PanSendPostal = new Panels.PanSendPostal
			{
				Dock = DockStyle.Fill
			};
			xtraTabControl1.TabPages[0].Controls.Add(PanSendPostal);
			xtraTabControl1.SelectedTabPageIndex = 0;
			SetDefautSearchEditText();
			TextSearchUser.KeyPress += TextSearchUser_KeyPress;
		}

		#endregion Initialization

		#region UI Events

		/// <summary>
		/// Only the Enter key ('\r') does anything; other keys fall through untouched. The
		/// configured DefautSearchUserType picks which search-button handler runs, and each handler
		/// is called with null sender and args. A type with no case does nothing. Any exception
		/// thrown by the chosen handler is caught and shown as a message.
		/// </summary>
		private void TextSearchUser_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == '\r')
				{
					switch (AppCore.CurrentGameData.GmtoolSet.DefautSearchUserType)
					{
						case SearchUserType.账号:
							BtnSearchUser_Click(null, null);
							return;

						case SearchUserType.UID:
							BtnSearchUID_Click(null, null);
							return;

						case SearchUserType.角色:
							BtnSearchCharacName_Click(null, null);
							return;

						case SearchUserType.CID:
							BtnSearchCID_Click(null, null);
							return;

						case SearchUserType.在线用户:
							BtnSearchLoginUser_Click(null, null);
							return;

						case SearchUserType.在线角色:
							BtnSearchLoginCharac_Click(null, null);
							return;

						case SearchUserType.IP:
							BtnSearchIP_Click(null, null);
							return;

						case SearchUserType.注册日期:
							BtnSearchReg7Day_Click(null, null);
							return;
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, false);
			}
		}

		/// <summary>
		/// Each case creates its panel only when its field is still null, docks it to fill the page
		/// and adds it to that page. Switching back to a page therefore reuses the existing panel
		/// and its state. SetBusy is raised before the switch and cleared after it.
		/// </summary>
		private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			AppCore.SetBusy();
			// The caption must match an XtraTabNames member name exactly, so a page whose text is
			// renamed or localised would make Enum.Parse throw.
			XtraTabNames tabName = (XtraTabNames)Enum.Parse(typeof(XtraTabNames), e.Page.Text);
			switch (tabName)
			{
				case XtraTabNames.发送邮件:
					if (PanSendPostal == null)
					{
						PanSendPostal = new Panels.PanSendPostal
						{
							Dock = DockStyle.Fill
						};
						e.Page.Controls.Add(PanSendPostal);
					}
					break;

				case XtraTabNames.批量邮件:
					if (panSendPostalArr == null)
					{
						panSendPostalArr = new Panels.PanSendPostalArr
						{
							Dock = DockStyle.Fill
						};
						e.Page.Controls.Add(panSendPostalArr);
					}
					break;

				case XtraTabNames.邮件记录:
					if (searchPostalLog == null)
					{
						searchPostalLog = new SearchPostalLogEx
						{
							Dock = DockStyle.Fill
						};
						e.Page.Controls.Add(searchPostalLog);
					}
					break;

				case XtraTabNames.通关时间:
					if (mapTimeSearch == null)
					{
						mapTimeSearch = new MapTimeSearchEx
						{
							Dock = DockStyle.Fill
						};
						e.Page.Controls.Add(mapTimeSearch);
					}
					break;

				case XtraTabNames.金币查询:
					if (searchGold == null)
					{
						searchGold = new SearchGoldEx
						{
							Dock = DockStyle.Fill
						};
						e.Page.Controls.Add(searchGold);
					}
					break;

				case XtraTabNames.点券查询:
					if (searchCre == null)
					{
						searchCre = new SearchCreEx
						{
							Dock = DockStyle.Fill
						};
						e.Page.Controls.Add(searchCre);
					}
					break;

				case XtraTabNames.背包:
					if (inventory == null)
					{
						inventory = new InventoryEx
						{
							Dock = DockStyle.Fill
						};
						e.Page.Controls.Add(inventory);
					}
					break;

				case XtraTabNames.停封列表:
					if (panPuns == null)
					{
						panPuns = new PanPuns
						{
							Dock = DockStyle.Fill
						};
						e.Page.Controls.Add(panPuns);
					}
					break;
			}
			AppCore.SetBusy(false);
		}

		private void UserToolsEx_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Copies the configured default search text into the search box; it is public so it can be
		/// re-run after the settings change.
		/// </summary>
		public void SetDefautSearchEditText()
		{
			TextSearchUser.Text = AppCore.CurrentGameData.GmtoolSet.DefautSearchUserText;
		}

		/// <summary>
		/// A right-click with no modifier keys held opens the character context menu at the current
		/// screen cursor position. Shift, Ctrl or Alt right-clicks do not open it.
		/// </summary>
		private void CharacGrid_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None)
			{
				Point location = new Point(Cursor.Position.X, Cursor.Position.Y);
				MenuGridCharac.ShowPopup(location);
			}
		}

		/// <summary>
		/// Same rule as CharacGrid_MouseUp, but it opens the user-grid menu.
		/// </summary>
		private void UserGrid_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None)
			{
				Point location = new Point(Cursor.Position.X, Cursor.Position.Y);
				MenuGridUser.ShowPopup(location);
			}
		}

		/// <summary>
		/// Keeps the login-character button panel aligned with the left edge of the split
		/// container's second panel. It also passes that panel's width to the send-postal panel so
		/// its item area follows the character grid's size.
		/// </summary>
		private void characGridEx1_SizeChanged(object sender, EventArgs e)
		{
			panelLoginCharacBtns.Left = splitContainerUser.Panel2.Left;
			if (PanSendPostal != null)
			{
				PanSendPostal.SetPostalItemsWidth(splitContainerUser.Panel2.Width);
			}
		}

		/// <summary>
		/// Places the splitter at half the container width minus 6; for example, a width of 1000
		/// gives 500 - 6 = 494. Widths below 12 give a negative position.
		/// </summary>
		private void UserToolsEx_SizeChanged(object sender, EventArgs e)
		{
			int num = checked(splitContainerUser.Width / 2 - 6);
			splitContainerUser.SplitterPosition = num;
		}

		/// <summary>
		/// An empty search text adds nothing. Otherwise the first entry that IsSearchKeyWordMatch
		/// reports as a match (non-zero) is removed, and the current text is appended. The newest
		/// keyword therefore sits at the end of the list. Only one earlier entry is removed per
		/// call.
		/// </summary>
		private Task AddSearchKeyWordLog()
		{
			if (!string.IsNullOrEmpty(TextSearchUser.Text))
			{
				int num = searchKeyWordLogs.FindIndex(x => IsSearchKeyWordMatch(x) != 0);
				if (num != -1)
				{
					searchKeyWordLogs.RemoveAt(num);
				}
				searchKeyWordLogs.Add(new SearchUserKeyWordLog
				{
					KeyWord = TextSearchUser.Text
				});
			}
			// All work is done synchronously; the returned task is already complete.
			return Task.FromResult(true);
		}

		private void BarCheckAllUser_ItemClick(object sender, ItemClickEventArgs e)
		{
			gridUserEx1.CheckAllUserGird();
		}

		private void BarCopyGridUserUID_ItemClick(object sender, ItemClickEventArgs e)
		{
			CopyUserData("UID");
		}

		/// <summary>
		/// Copies one field of the user-grid's CheckData to the clipboard: the "账号" kind copies
		/// accountname, "UID" copies the UID and "IP" copies login_ip. A null CheckData or any
		/// other kind copies nothing. A non-string argument makes the cast throw, and that error
		/// goes to the status bar like clipboard errors do.
		/// </summary>
		private void CopyUserData(object type)
		{
			SearchUserData userData = gridUserEx1.CheckData;
			if (userData != null)
			{
				try
				{
					string kind = (string)type;
					if (kind == "账号")
					{
						StrHelper.CopyToClipboard(userData.accountname);
					}
					else if (kind == "UID")
					{
						StrHelper.CopyToClipboard(userData.UID.ToString());
					}
					else if (kind == "IP")
					{
						StrHelper.CopyToClipboard(userData.login_ip);
					}
				}
				catch (Exception ex)
				{
					AppCore.ShowStatus(ex.Message, false);
				}
			}
		}

		private void BarCopyGridUser_ItemClick(object sender, ItemClickEventArgs e)
		{
			CopyUserData("账号");
		}

		private void BarCopyGridUserIp_ItemClick(object sender, ItemClickEventArgs e)
		{
			CopyUserData("IP");
		}

		/// <summary>
		/// Looks up the account row by the checked user's UID in the d_taiwan database and shows
		/// the account name with its password in the status bar. Query errors are caught and shown
		/// as a message.
		/// </summary>
		private void BarLookPwd_ItemClick(object sender, ItemClickEventArgs e)
		{
			SearchUserData userData = gridUserEx1.CheckData;
			if (userData == null)
			{
				AppCore.ShowMsg("", true);
				return;
			}
			try
			{
				using (SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Database.d_taiwan))
				{
					string password = sqlSugarClient.Queryable<Models.DnfSql.d_taiwan.accounts>().Where(it => it.UID == userData.UID).First().password;
					AppCore.ShowStatus("账号：" + userData.accountname + " 密码：" + password, false);
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true);
			}
		}

		/// <summary>
		/// Opens the user attributes dialog modally, centred on its parent, for the checked user;
		/// it does nothing when no row is checked.
		/// </summary>
		private void BarUserAttributes_ItemClick(object sender, ItemClickEventArgs e)
		{
			SearchUserData userData = gridUserEx1.CheckData;
			if (userData != null)
			{
				FormUserAttributes formUserAttributes = new FormUserAttributes
				{
					StartPosition = FormStartPosition.CenterParent,
					UserData = userData
				};
				formUserAttributes.ShowDialog();
			}
		}

		private void BarCheckAllChar_ItemClick(object sender, ItemClickEventArgs e)
		{
			characGridEx1.CheckAlLGrid();
		}

		/// <summary>
		/// Character counterpart of CopyUserData: "角色名" copies charac_name, "UID" copies the UID
		/// and "CID" copies charac_no. Any other kind copies nothing, and a null CheckData returns
		/// before any cast.
		/// </summary>
		private void CopyCharacData(object type)
		{
			try
			{
				CharacAllData characData = characGridEx1.CheckData;
				if (characData == null)
				{
					return;
				}

				string kind = (string)type;
				if (!(kind == "角色名"))
				{
					if (!(kind == "UID"))
					{
						if (kind == "CID")
						{
							StrHelper.CopyToClipboard(characData.charac_no.ToString());
						}
					}
					else
					{
						StrHelper.CopyToClipboard(characData.UID.ToString());
					}
				}
				else
				{
					StrHelper.CopyToClipboard(characData.charac_name);
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true);
			}
		}

		private void BarCoayCharacName_ItemClick(object sender, ItemClickEventArgs e)
		{
			CopyCharacData("角色名");
		}

		private void BarCoayCharacCID_ItemClick(object sender, ItemClickEventArgs e)
		{
			CopyCharacData("CID");
		}

		private void BarCoayCharacUID_ItemClick(object sender, ItemClickEventArgs e)
		{
			CopyCharacData("UID");
		}

		/// <summary>
		/// Passes the checked characters, read with skipDeleted set to false, to the backup dialog
		/// and shows it modally.
		/// </summary>
		private void BarOpenClone_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormBackupsCharac formBackupsCharac = new FormBackupsCharac
			{
				StartPosition = FormStartPosition.CenterParent,
				characList = characGridEx1.GetCheckedCharacs(skipDeleted: false)
			};
			formBackupsCharac.ShowDialog();
		}

		/// <summary>
		/// The grade number comes from the Tag that the constructor stored on the clicked item. The
		/// update is parameterised by that grade and the checked character's charac_no. An
		/// affected-row count above zero means the row existed and was updated. The status text
		/// casts the number back to PvpGrade, so an item tagged 3 writes pvp_grade = 3 and shows
		/// that member's name. A count of zero, meaning no pvp_result row for that character, falls
		/// to the else branch.
		/// </summary>
		private void BarPVPGrade_ItemClick(object sender, ItemClickEventArgs e)
		{
			int num = e.Item.Tag.ObjToInt();
			CharacAllData characData = characGridEx1.CheckData;
			if (characData == null)
			{
				AppCore.ShowMsg("", true);
				return;
			}
			AppCore.SetBusy();
			try
			{
				using (SqlSugarClient sqlSugarClient = AppCore.NowSql.Db(Database.taiwan_cain))
				{
					string sql = "Update taiwan_cain.pvp_result SET pvp_grade = @pvpGrade where charac_no = @characNo";
					if (sqlSugarClient.Ado.ExecuteCommand(sql, new SugarParameter("@pvpGrade", num), new SugarParameter("@characNo", characData.charac_no)) > 0)
					{
						AppCore.ShowStatus($"{characData.charac_name} PVP等级已修改为：{(CharacExplainSS.PvpGrade)num}", false);
					}
					else
					{
						AppCore.ShowMsg("", true);
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true);
			}
			// Clears the busy state set before the query, whether the update succeeded, matched no
			// row or threw a caught exception.
			AppCore.SetBusy(false);
		}

		private void BarAddToGuildMember_ItemClick(object sender, ItemClickEventArgs e)
		{
			AppCore.ShowMsg("", false);
		}

		/// <summary>
		/// Opens the character attributes dialog modally for the checked character; a null
		/// CheckData shows a message instead.
		/// </summary>
		private void BarCharacAttributes_ItemClick(object sender, ItemClickEventArgs e)
		{
			CharacAllData characData = characGridEx1.CheckData;
			if (characData == null)
			{
				AppCore.ShowMsg("", true);
				return;
			}
			FormCharacAttributes formCharacAttributes = new FormCharacAttributes
			{
				StartPosition = FormStartPosition.CenterParent,
				CharacData = characData
			};
			formCharacAttributes.ShowDialog();
		}

		/// <summary>
		/// Standard container disposal: designer-created components are released only on an
		/// explicit Dispose, then the base control disposes the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion UI Events

		#region Fields

		/// <summary>
		/// Public and created in the constructor, unlike the other panels below, which the page
		/// handler creates lazily and which stay null until their page is first shown.
		/// </summary>
		public Panels.PanSendPostal PanSendPostal;

		private PanPuns panPuns;

		private MapTimeSearchEx mapTimeSearch;

		private PanSendPostalArr panSendPostalArr;

		private SearchPostalLogEx searchPostalLog;

		/// <summary>
		/// Backing list for the search box lookup; entries are appended by AddSearchKeyWordLog,
		/// with the newest at the end.
		/// </summary>
		private List<SearchUserKeyWordLog> searchKeyWordLogs;

		private SearchCreEx searchCre;

		private SearchGoldEx searchGold;

		private InventoryEx inventory;

		private IContainer components;

		private Component component1;

		private Control userAttributes;

		private Component component2;

		private Component component3;

		private Component component4;

		private Component component5;

		private SimpleButton BtnSearchCID;

		private SimpleButton BtnSearchUID;

		private SimpleButton BtnSearchCharacName;

		private SimpleButton BtnSearchUser;

		private LookUpEdit TextSearchUser;

		private SimpleButton BtnSearchIP;

		private PanelControl panelControl1;

		private SplitContainerControl splitContainerUser;

		private SplitterControl splitterControl1;

		private PanelControl panelControl2;

		private SimpleButton BtnSearchToDayRegUsers;

		private SimpleButton BtnSearchReg7Day;

		private XtraTabControl xtraTabControl1;
		/// <summary>
		/// Public so other code can reach the user grid; its CheckData is the row every user-menu
		/// action works on.
		/// </summary>
		public GridUserEx gridUserEx1;
		/// <summary>
		/// Public for the same reason; its CheckData and GetCheckedCharacs feed every
		/// character-menu action.
		/// </summary>
		public CharacGrids.CharacGridEx characGridEx1;

		private BarManager barManager1;

		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		private BarSubItem skinBarSubItem1;

		private BarItem skinPaletteDropDownButtonItem1;

		private BarButtonItem BarCheckAllChar;

		private BarSubItem barSubItem1;

		private BarButtonItem BarCoayCharacName;

		private BarButtonItem BarCoayCharacCID;

		private BarButtonItem BarCoayCharacUID;

		private BarButtonItem BarOpenClone;

		private BarSubItem barSubItem2;

		private BarButtonItem BarClearItemLock;

		private BarButtonItem barButtonItem1;

		private BarButtonItem barButtonItem61;

		private BarButtonItem barButtonItem2;

		private BarButtonItem barButtonItem3;

		private BarButtonItem barButtonItem4;

		private BarButtonItem barButtonItem5;

		private BarButtonItem barButtonItem6;

		private BarButtonItem barButtonItem7;

		private BarButtonItem barButtonItem8;

		private BarButtonItem barButtonItem9;

		private BarButtonItem barButtonItem10;

		private BarButtonItem barButtonItem11;

		private BarButtonItem barButtonItem62;

		private BarButtonItem barButtonItem63;

		private BarSubItem skinBarSubItem2;

		private BarButtonItem BarClearTradingRestrictions;

		private BarButtonItem BarServerState;

		private BarButtonItem BarRefServerInfo;

		private BarButtonItem BarCheckAllUser;

		private BarSubItem MenuCopyUsers;

		private BarButtonItem BarCopyGridUserUID;

		private BarButtonItem BarCopyGridUser;

		private BarButtonItem BarCopyGridUserIp;

		private BarButtonItem BarClearPunUser;

		private BarButtonItem BarPunUser;

		private BarButtonItem BarSetGameBoss;

		private BarButtonItem barButtonItem19;

		private BarButtonItem BarRemoveCharAddlimit;

		private BarButtonItem BarLookPwd;

		private BarButtonItem BarAddCharacWriteNumber;

		private BarButtonItem BtnPvfAddItems;

		private BarSubItem barSubItem4;

		private BarButtonItem BarOpenIndexUrl;

		private BarButtonItem BarOpenAbout;

		private BarButtonItem barButtonItem12;

		private BarSubItem barSubItem5;

		private BarSubItem barSubItem6;

		private BarButtonItem barButtonItem20;

		private BarButtonItem barButtonItem24;

		private BarButtonItem barButtonItem25;

		private BarButtonItem barButtonItem26;

		private BarSubItem barSubItem8;

		private BarButtonItem barButtonItem27;

		private BarButtonItem barButtonItem28;

		private BarButtonItem barButtonItem29;

		private BarButtonItem barButtonItem30;

		private BarSubItem barSubItem9;

		private BarButtonItem barButtonItem33;

		private BarButtonItem barButtonItem34;

		private BarButtonItem barButtonItem35;

		private BarButtonItem barButtonItem36;

		private BarSubItem barSubItem10;

		private BarButtonItem barButtonItem37;

		private BarButtonItem barButtonItem38;

		private BarButtonItem barButtonItem39;

		private BarButtonItem barButtonItem40;

		private BarSubItem barSubItem11;

		private BarButtonItem barButtonItem41;

		private BarButtonItem barButtonItem42;

		private BarSubItem barSubItem12;

		private BarButtonItem barButtonItem43;

		private BarButtonItem barButtonItem44;

		private BarButtonItem barButtonItem45;

		private BarButtonItem barButtonItem46;

		private BarSubItem barSubItem13;

		private BarButtonItem barButtonItem47;

		private BarButtonItem barButtonItem48;

		private BarButtonItem barButtonItem49;

		private BarButtonItem barButtonItem50;

		private BarSubItem barSubItem14;

		private BarButtonItem barButtonItem51;

		private BarButtonItem barButtonItem52;

		private BarButtonItem barButtonItem53;

		private BarButtonItem barButtonItem54;

		private BarSubItem barSubItem15;

		private BarButtonItem barButtonItem55;

		private BarButtonItem barButtonItem56;

		private BarButtonItem barButtonItem31;

		private BarButtonItem barButtonItem32;

		private BarButtonItem BarPostalLogCheckAllGrid;

		private BarSubItem barSubItem7;

		private BarButtonItem BarCopyPostalData;

		private BarButtonItem barButtonItem22;

		private BarButtonItem barButtonItem23;

		private BarButtonItem barButtonItem17;

		private BarButtonItem barButtonItem18;

		private BarButtonItem BarDelCheckPostalLog;

		private BarButtonItem BarOpenLangListName;

		private BarButtonItem barButtonItem13;

		private BarCheckItem barCheckItem1;

		/// <summary>
		/// Container that receives the PVP-grade items built in the constructor.
		/// </summary>
		private BarLinkContainerItem BarConvertPVPGrade;

		private BarButtonItem barButtonItem57;

		private BarButtonItem barButtonItem58;

		private BarButtonItem BarAddIndexGroup;

		private BarButtonItem BarAddPostalArrSendChardatas;

		private BarButtonItem GetGameItemCode;

		private BarSubItem SkinBarSubItem3;

		private BarItem SkinItems;

		private BarButtonItem BarAddToGuildMember;

		private BarButtonItem barButtonItem59;

		private BarButtonItem barButtonItem60;

		private BarButtonItem BarUpdateMysqlPwd;

		private BarButtonItem barButtonItem21;

		private BarButtonItem BarCharacAttributes;

		private BarButtonItem BarUserAttributes;

		/// <summary>
		/// Shown by UserGrid_MouseUp; MenuGridCharac below is shown by CharacGrid_MouseUp.
		/// </summary>
		private PopupMenu MenuGridUser;

		private PopupMenu MenuGridCharac;

		private BarButtonItem barButtonItem14;

		private BarButtonItem barButtonItem15;

		private BarButtonItem barButtonItem16;

		private BarButtonItem barButtonItem64;

		private BarButtonItem barButtonItem65;

		private BarButtonItem barButtonItem66;

		private BarButtonItem barButtonItem67;

		private Component component6;

		private Component component7;

		private Component component8;

		private Component component9;

		private Component component10;

		private Component component11;

		private PanelControl panel_UserButtons;

		private PanelControl panelLoginCharacBtns;

		private SimpleButton BtnSearchLoginCharac;

		private SimpleButton BtnSearchLoginUser;

		private SimpleButton BtnUpdatePassWord;

		private CheckEdit checkFilterDummy;

		private BarButtonItem BarClearPostal;

		private BarButtonItem barButtonItem68;

		private BarButtonItem barButtonItem69;

		private BarButtonItem barButtonItem70;

		private PopupMenu popupMenu1;

		private PopupMenu popupMenu2;

		#endregion Fields
	}
}
