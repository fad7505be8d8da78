using DevExpress.XtraBars;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using GMTool.Common;
using GMTool.Interface;
using GMTool.Models;
using GMTool.Models.CharacCreateInfo.Equ;
using GMTool.Models.CharacInven;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.DnfSql.taiwan_cain_2nd.view;
using GMTool.Models.DnfSql.taiwan_cain_2nd.view_new;
using GMTool.Models.Jsons.Item;
using GMTool.Properties;
using GMTool.UI.Dock.UserTool.BackupsCharac.DnfBackups;
using GMTool.UI.Dock.UserTool.BackupsServer;
using GMTool.UI.From;
using SqlSugar;
using SqlSugar.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.BackupsCharac
{
	public partial class FormBackupsCharac : XtraForm
	{
		//------------时装复制开始--------------------
		private async Task<bool> method_12(uint cid, int fromId)
		{
			if (this.checkAvat.Checked)
			{
				this.ShowWaitMessage("正在克隆时装....");

				SqlSugarClient sqlSugarClient_0 = (SqlSugarClient)this.object_0;
				List<User_Items> own = null;
				try
				{
					// Deletion below runs whenever the query succeeds, so an empty backup still
					// wipes the character's live outfits.
					var qlis = await ((SqlSugarClient)(object)this.object_2).Queryable<Backups_user_items>().Where((Backups_user_items a) => a.FromId == fromId).ToListAsync();
					if (qlis != null)
					{
						own = await ((SqlSugarClient)(object)this.object_1).Queryable<User_Items>().Where((User_Items a) => a.charac_no == cid).ToListAsync();
						await ((SqlSugarClient)(object)this.object_1).Deleteable<User_Items>().Where((User_Items a) => a.charac_no == cid).ExecuteCommandAsync();

						var num = 0;
						var count = qlis.Count;

						// Rows are inserted one at a time so progress can be reported after each;
						// a failure midway puts the character's own rows back in the catch below.
						foreach (var item in qlis)
						{
							num++;
							await ((SqlSugarClient)(object)this.object_1).Insertable(DeepCopy<User_Items>(item)).ExecuteCommandAsync();
							this.ShowWaitMessage(string.Format("正在克隆时装 进度{0}%", AppCore.GetPercent(num, count)));
						}
						this.ShowWaitMessage(null);
					}
				}
				catch(Exception ex)
				{
					// The character's own rows are put back, the failure reported and false returned.
					if (own != null)
					{
						await ((SqlSugarClient)(object)this.object_1).Deleteable<User_Items>().Where((User_Items a) => a.charac_no == cid).ExecuteCommandAsync();
						await ((SqlSugarClient)(object)this.object_1).Insertable(own).ExecuteCommandAsync();
					}
					AppCore.ShowMsg("时装恢复失败！ 不同职业的时装是不能克隆的！\r\n\r\nErr:" + ex.Message, true, null);
					return false;
				}
			}
			return true;
		}
		//------------时装复制结束--------------------




		//------------仓库复制开始--------------------
		private async Task<bool> method_13(object datA)
		{
			var NewdatA = (BackUps_Data)datA;
			
			if (this.checkedcargo.Checked)
			{
				
				this.ShowWaitMessage("正在克隆仓库。。。");

				var backups_charac_inven_expand_0 = await ((SqlSugarClient)this.object_2).Queryable<Backups_charac_inven_expand>().Where(a => a.FromId == NewdatA.FromId).FirstAsync();
				// With no backup row, the live expansion row is left unchanged.
				if (backups_charac_inven_expand_0 != null)
				{
					await ((SqlSugarClient)(object)this.object_1).Updateable(DeepCopy<charac_inven_expand>(backups_charac_inven_expand_0)).ExecuteCommandAsync();
				}
				this.ShowWaitMessage("正在克隆账号仓库。。。");
				// Account storage is written to the taiwan_cain database, not object_1, onto the
				// row of the backed-up account UID rather than by character number.
				SqlSugarClient sqlSugarClient_0 = AppCore.NowSql.Db(GMTool.Models.DnfSql.Enums.Database.taiwan_cain, null, true);
				var backups_account_cargo_0 = await ((SqlSugarClient)this.object_2).Queryable<Backups_account_cargo>().Where(a => a.FromId == NewdatA.FromId).FirstAsync();
				if (backups_account_cargo_0 != null)
				{
					await ((SqlSugarClient)(object)sqlSugarClient_0).Updateable(DeepCopy<account_cargo>(backups_account_cargo_0)).ExecuteCommandAsync();
				}
			}
			return true;
		}

		//------------仓库复制结束--------------------



        //-------------恢复背包数据到角色------------------
        private async Task method_14(uint cid, int fromId)
		{
			this.ShowWaitMessage("正在克隆背包数据。。。");
			var backUps_Data_0 = await ((SqlSugarClient)(object)this.object_2).Queryable<BackUps_Data>().Where(a => a.FromId == fromId).FirstAsync();
			var inventory_0 = await ((SqlSugarClient)(object)this.object_1).Queryable<Inventory>().Where(a => a.charac_no == cid).FirstAsync();
			
			// Recorded before any checkbox is tested, so it is set even when nothing below is
			// restored.
			this.handle = (IntPtr)backUps_Data_0.FromId;

			
			// Inventory contents and capacity go together so the restored items fit the slot count
			// they were saved with.
			if (this.checkinventory.Checked)
			{
				inventory_0.inventory = backUps_Data_0.inventory;
				inventory_0.inventory_capacity = backUps_Data_0.inventory_capacity;
			}
			if (this.checkequipslot.Checked)
			{
				inventory_0.equipslot = backUps_Data_0.equipslot;
			}
			if (this.checkCreEqu.Checked)
			{
				inventory_0.creature = backUps_Data_0.creature;
				inventory_0.creature_flag = backUps_Data_0.creature_flag;
			}
			if (this.checkGold.Checked)
			{
				inventory_0.money = backUps_Data_0.money;
			}
			// The whole live row is written back, so unselected fields keep their current live
			// values.
			await ((SqlSugarClient)(object)this.object_1).Updateable(inventory_0).ExecuteCommandAsync();
		}
		//-------------恢复背包数据到角色------------------

	}
}
