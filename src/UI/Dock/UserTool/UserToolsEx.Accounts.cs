/*
 * Account actions on the user grid: search online characters, search recent registrations, suspend
 * or unsuspend checked accounts, grant or revoke GM, lift one character-creation limit and add a
 * character slot. Each action takes its account from gridUserEx1 and calls DnfCommon. Busy is set
 * around the call, and results or errors only go to the status bar, never rethrown. Suspending and
 * unsuspending act on all checked rows. The other actions act on the single CheckData row.
 */
using DevExpress.XtraBars;
using GMTool.Dnf.Others;
using GMTool.HttpNetRequest.HttpEntity;
using GMTool.Models;
using GMTool.Models.DBTables;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.UI;
using GMTool.Properties;
using GMTool.UI.MainUI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool
{
	public partial class UserToolsEx : DevExpress.XtraEditors.XtraUserControl
	{
		private async void BtnSearchLoginCharac_Click(object sender, EventArgs e)
		{
			await this.SearchCharac(SearchUserType.在线角色, null);
		}

		private async void BtnSearchToDayRegUsers_Click(object sender, EventArgs e)
		{
			// The cut-off is midnight of the current local day, formatted as "yyyy-MM-dd
			// 00:00:00", so every registration made today is counted.
			await this.SearchUsers(SearchUserType.注册日期, string.Format("{0:yyyy-MM-dd} 00:00:00", DateTime.Now), "今日注册用户：{0}人");
		}

		private async void BtnSearchReg7Day_Click(object sender, EventArgs e)
		{
			// The cut-off is midnight seven days back, so the range is seven whole past days plus
			// today so far.
			await this.SearchUsers(SearchUserType.注册日期, string.Format("{0:yyyy-MM-dd} 00:00:00", DateTime.Now.AddDays(-7.0)), "最近七天注册用户：{0}人");
		}

		private async void BarPunUser_ItemClick(object sender, ItemClickEventArgs e)
		{
			var searchUserDatas = this.gridUserEx1.CheckAllDatas;

			if (searchUserDatas.Count == 0)
			{
				AppCore.ShowMsg("", true, null);
			}
			else
			{
				// Only UIDs are passed on. The rows are kept to name each account in the status
				// messages.
				var uids = new List<int>();
				foreach (SearchUserData searchUserData in searchUserDatas)
				{
					uids.Add(searchUserData.UID);
				}
				DnfCommon dnfCommon = new DnfCommon(null);
				AppCore.SetBusy(true);
				try
				{

					// A result of -1 counts as failure and produces no per-account messages. Any
					// other value counts as success.
					int result = await dnfCommon.MuteAccounts(uids, true);
					if (result != -1)
					{
						foreach (SearchUserData searchUserData2 in searchUserDatas)
						{
							AppCore.ShowStatus("账号：" + searchUserData2.accountname + " 已被停封", false, null);
						}
					}
				}
				catch (Exception exception)
				{

					AppCore.ShowStatus(exception.Message, false, null);
				}
				AppCore.SetBusy(false);
			}
		}

		private async void BarClearPunUser_ItemClick(object sender, ItemClickEventArgs e)
		{
			var searchUserDatas = this.gridUserEx1.CheckAllDatas;

			if (searchUserDatas.Count == 0)
			{
				AppCore.ShowMsg("", true, null);
			}
			else
			{
				var uids = new List<int>();
				foreach (SearchUserData searchUserData in searchUserDatas)
				{
					uids.Add(searchUserData.UID);
				}
				DnfCommon dnfCommon = new DnfCommon(null);
				AppCore.SetBusy(true);
				try
				{

					// The same -1 rule as suspending decides whether the per-account messages
					// appear.
					int result = await dnfCommon.UnmuteAccounts(uids);
					if (result != -1)
					{
						foreach (SearchUserData searchUserData2 in searchUserDatas)
						{
							AppCore.ShowStatus("账号：" + searchUserData2.accountname + " 已解封 ", false, null);
						}
					}
				}
				catch (Exception exception)
				{
					AppCore.ShowStatus(exception.Message, false, null);
				}
				AppCore.SetBusy(false);
			}
		}


		private async void BarSetGameBoss_ItemClick(object sender, ItemClickEventArgs e)
		{
			var userData = this.gridUserEx1.CheckData;
			if (userData == null)
			{
				AppCore.ShowMsg("", true, null);
			}
			else
			{
				AppCore.SetBusy(true);
				try
				{
					// Acts on the single CheckData row, not on all checked rows.
					await new DnfCommon(null).AddGmAccount(userData.UID);
					AppCore.ShowStatus("账号：" + userData.accountname + " 已设置为GM", false, null);
				}
				catch (Exception exception)
				{

					AppCore.ShowStatus(exception.Message, false, null);
				}
				AppCore.SetBusy(false);
			}
		}


		/// <summary>
		/// Revokes GM from the CheckData account, mirroring BarSetGameBoss_ItemClick.
		/// </summary>
		private async void barButtonItem19_ItemClick(object sender, ItemClickEventArgs e)
		{
			var userData = this.gridUserEx1.CheckData;
			if (userData == null)
			{
				AppCore.ShowMsg("", true, null);
			}
			else
			{
				AppCore.SetBusy(true);
				try
				{
					await new DnfCommon(null).RemoveGmAccount(userData.UID);
					AppCore.ShowStatus("账号：" + userData.accountname + " 已被取消GM", false, null);
				}
				catch (Exception exception)
				{

					AppCore.ShowStatus(exception.Message, false, null);
				}
				AppCore.SetBusy(false);
			}
		}


		private async void BarRemoveCharAddlimit_ItemClick(object sender, ItemClickEventArgs e)
		{
			var userData = this.gridUserEx1.CheckData;
			if (userData == null)
			{
				AppCore.ShowMsg("", true, null);
			}
			else
			{
				AppCore.SetBusy(true);
				try
				{
					// As the status text says, each click lifts one creation limit for this
					// account.
					await new DnfCommon(null).LimitCreateCharacter(userData.UID);
					AppCore.ShowStatus("已为账号:" + userData.accountname + "临时解除一个角色创建限制", false, null);
				}
				catch (Exception exception)
				{

					AppCore.ShowStatus(exception.Message, false, null);
				}
				AppCore.SetBusy(false);
			}
		}

		private async void BarAddCharacWriteNumber_ItemClick(object sender, ItemClickEventArgs e)
		{
			var userData = this.gridUserEx1.CheckData;
			if (userData == null)
			{
				AppCore.ShowMsg("", true, null);
			}
			else
			{
				AppCore.SetBusy(true);
				try
				{
					// Each click adds one slot, so repeated clicks add more slots.
					await new DnfCommon(null).AddCharacterSlot(userData.UID);
					AppCore.ShowStatus("已为账号:" + userData.accountname + "增加一个角色栏位", false, null);
				}
				catch (Exception exception)
				{

					AppCore.ShowStatus(exception.Message, false, null);
				}
				AppCore.SetBusy(false);
			}
		}

	}
}
