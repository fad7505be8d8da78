/*
 * Handles the CDK search tab's bulk actions: marking checked CDKs used or unused, deleting them,
 * and starting a search. Each click handler shows the wait panel, runs its work through Task.Run
 * off the UI thread and hides the panel once that task finishes. The work reads the checked rows
 * from GridSearchCdkeys, asks for a Yes confirmation, writes to the gmtool_2021 database, then
 * reloads or trims the grid; exceptions are caught inside the work, so the panel is always hidden
 * again.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using System.Threading.Tasks;
using System.Windows.Forms;
using GMTool.Models;
using SqlSugar;
namespace GMTool.UI.Dock.CdkeyFolder
{
	public partial class DockCdkeyEx : XtraUserControl
	{

		private Task SetCheckedCdksToOver()
		{
			return SetCheckedCdksState(true);
		}

		private Task SetCheckedCdksToNotOver()
		{
			return SetCheckedCdksState(false);
		}

		/// <summary>
		/// Hides the wait panel, the same call each click handler makes after its work.
		/// </summary>
		private void ResetLoadingState()
		{
			ShowWaitForm(0, null);
		}

		private async void BarSetCdkStateToOver_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowWaitForm(1, "");
			// Task.Run unwraps the returned task, so the panel stays up until the update and any
			// grid reload have finished.
			await Task.Run(SetCheckedCdksToOver);
			ShowWaitForm(0, null);
		}

		private async void BarSetCdkStateToOk_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowWaitForm(1, "");
			await Task.Run(SetCheckedCdksToNotOver);
			ShowWaitForm(0, null);
		}

		private async Task SetCheckedCdksState(bool isOver)
		{
			try
			{
				List<CdkModel> list = GridSearchCdkeys.GetCheckedDatas();
				if (list.Count == 0)
				{
					// With nothing checked, an empty message is shown and nothing is written.
					AppCore.ShowMsg(string.Empty, true, null);
				}
				else
				{
					string text = (isOver ? "已使用" : "未使用");
					if (AppCore.ShowInfo(string.Format("您确定要将已选中的：{0}条CDK设定为：{1}吗？\r\n\r\n执行操作后不能恢复 请谨慎！", list.Count, text), null) == DialogResult.Yes)
					{
						DateTime now = DateTime.Now;
						// Both states get an OverTime 10000 days ahead, roughly 27 years from now.
						DateTime overTime = now.AddDays(10000.0);
						foreach (CdkModel item in list)
						{
							// Marking unused also zeroes Cid and UID; marking used leaves them as
							// they are.
							if (!isOver)
							{
								item.Cid = 0;
								item.UID = 0;
							}
							item.OverTime = overTime;
							item.UpdateTime = now;
							item.IsOver = isOver;
						}
						SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
						// UpdateColumns limits the UPDATE to these five columns, so other CdkModel
						// fields held in the grid are not written back.
						int result = await db.Updateable(list).UpdateColumns((CdkModel it) => new
						{
							OverTime = it.OverTime,
							UpdateTime = it.UpdateTime,
							IsOver = it.IsOver,
							Cid = it.Cid,
							UID = it.UID
						}).ExecuteCommandAsync();
						// The grid is reloaded only when at least one row changed.
						if (result > 0)
						{
							GridSearchCdkeys.RefDatas();
						}
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, false, null);
			}
		}

		private async void BarDeleteCheckCdkeys_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowWaitForm(1, "");
			await Task.Run(DeleteCheckedCdks);
			ShowWaitForm(0, null);
		}

		private async Task DeleteCheckedCdks()
		{
			try
			{
				List<CdkModel> list = GridSearchCdkeys.GetCheckedDatas();
				if (list.Count == 0)
				{
					AppCore.ShowMsg(string.Empty, true, null);
				}
				else if (AppCore.ShowInfo($"您确定要删除选中的：{list.Count}条CDK吗？", null) == DialogResult.Yes)
				{
					List<int> modelIds = new List<int>();
					foreach (CdkModel item in list)
					{
						modelIds.Add(item.ModelId);
					}
					SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
					// All checked rows go in one delete, matched by their ModelId values; the grid
					// drops its checked rows only when the database reports deletions, while the
					// count reaches the status bar either way.
					int deleted = await db.Deleteable<CdkModel>().In(modelIds).ExecuteCommandAsync();
					if (deleted > 0)
					{
						GridSearchCdkeys.DeleteCheckRow();
					}
					AppCore.ShowStatus($"本次共删除：{deleted}条CDK", false, null);
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowStatus("删除CDK时发生错误：" + ex.Message, true, null);
			}
		}

		private async void BtnSearchCdkKey_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowWaitForm(1, "");
			await Task.Run(SearchCdksAsync);
			ShowWaitForm(0, null);
		}

		/// <summary>
		/// Enter in the keyword box runs the same search as the 查询 button.
		/// </summary>
		private async void TextSearchCdkKeyWord_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				ShowWaitForm(1, "");
				await Task.Run(SearchCdksAsync);
				ShowWaitForm(0, null);
			}
		}
	}
}
