/*
 * Sets up the CDK tab when the control loads. On a worker thread it creates or updates the CDK
 * tables, then loads the template grid, while a wait form is shown. `RefreshCdkModelsAsync` can
 * reuse the client from `CreateCdkTablesAsync` or open its own. Both methods report their own
 * errors, so the load handler always gets to close the wait form.
 */
using DevExpressEx.Grids;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.UI.Comman;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GMTool.UI.Dock.CdkeyFolder
{
    public partial class DockCdkeyEx : DevExpress.XtraEditors.XtraUserControl
    {
        private async void DockCdkeyEx_Load(object sender, EventArgs e)
        {
            this.ShowWaitForm(1, "");
            // The table setup and the first query run inside `Task.Run`, so the UI thread stays
            // responsive. The wait form closes only when both have finished.
            await Task.Run(new Func<Task>(this.CreateCdkTablesAsync));
            this.ShowWaitForm(0, null);
        }

        private async Task CreateCdkTablesAsync()
        {
            try
            {
                SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                // CodeFirst creates the table from the model type. Any string column without its
                // own length gets 200.
                db.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(CdkModel));
                db.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(CdkeyPostalItem));
                // The same client is passed on, so the refresh does not open a second connection.
                await this.RefreshCdkModelsAsync(db);
            }
            catch (Exception ex)
            {
                string message = "创建CDKEY数据表时发生错误 请重启GMTool \r\n\r\nErr:" + ex.Message;
                AppCore.ShowStatus(message, false, null);
                AppCore.ShowMsg(message, true, null);
            }
        }

        private async Task RefreshCdkModelsAsync(SqlSugarClient db = null)
        {
            try
            {
                if (db == null)
                {
                    db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                }
                DnfCommon dnfCommon = new DnfCommon(null);
                List<CdkModel> models = await dnfCommon.GetCdkListAsync(db, true);
                this.GridCdkModel.SetDatas(models);
                // The count shown is read back from the grid after `SetDatas`, not taken from
                // `models`.
                this.UpdateRecCdkModelCount((uint)this.GridCdkModel.GetAllDatas().Count);
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus("刷新CDK模板列表时发生错误：" + ex.Message, false, null);
            }
        }
    }
}
