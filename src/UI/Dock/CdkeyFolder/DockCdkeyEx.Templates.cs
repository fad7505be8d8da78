/*
 * Toolbar actions for CDK templates: clear all generated CDKs, generate CDKs from the checked
 * templates, search templates, and delete the checked templates. Each long action runs inside
 * `Task.Run`, between `ShowWaitForm(1, ...)` and `ShowWaitForm(0, ...)`, and updates the grids
 * from that worker. To generate, each checked template is cloned `writeNumber` times, each copy is
 * marked as a non-template row, and all copies are inserted in one batch into `gmtool_2021`. The
 * new rows are then shown in `FormExtractCdkey`.
 */
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using GMTool.Models;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.CdkeyFolder
{
    /// <summary>
    /// CDK生成
    /// </summary>
    public partial class DockCdkeyEx : XtraUserControl
    {


        /// <summary>
        /// 清空所有CDK数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BarClearAllCdkeys_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            if (AppCore.ShowInfo("") == DialogResult.Yes)
            {
                try
                {
                    var dnfCommon = new DnfCommon();
                    var count = await dnfCommon.DeleteNonModelCdksAsync();
                    // Reports the count returned by `DeleteNonModelCdksAsync`.
                    AppCore.ShowStatus($"清空完毕 本次共清空：{count}条CDK");
                    // Empties the search grid, because the rows it showed may no longer exist.
                    GridSearchCdkeys.SetDatas(null);
                }
                catch (Exception ex)
                {
                    AppCore.ShowStatus(ex.Message,true);
                }
            }
        }


  
        /// <summary>
        /// 开始创建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BarWriteCdkStart_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty box counts as 0. Zero or a negative number stops with a status message
            // before anything is asked or written.
            var writeNumber = textWriteCdkNumber.EditValue==null?0:textWriteCdkNumber.EditValue.ObjToInt();
            if (writeNumber <= 0)
            {
                AppCore.ShowStatus("",true);
                return;
            }
            // Generation works only on checked template rows. With none checked it stops here.
            var modelDatas = GridCdkModel.GetCheckedDatas();
            if (modelDatas.Count == 0)
            {
                AppCore.ShowStatus("", true);
                return;
            }
            if (AppCore.ShowInfo($"您确定要为已选中的 {modelDatas.Count} 个模板开始生成CDK吗？\r\n\r\n每个模板将会单独生成：{writeNumber}个CDK") == DialogResult.Yes)
            {
                ShowWaitForm(1, "");
                await Task.Run(async () =>
                {
                    // The worker gets its own copy of the checked rows made by `ToList`.
                    // `writeNumber` is already positive, so the `uint` cast keeps its value.
                    await WriteCdkAction((uint)writeNumber, modelDatas.ToList());
                });
                ShowWaitForm(0, null);
            }           
        }
        /// <summary>
        /// 创建时做的事情
        /// </summary>
        private async Task WriteCdkAction(uint writeNumber, List<CdkModel> models)
        {
            try
            {
                // The outer loop makes one round per requested count and the inner loop one copy
                // per template. So 10 CDKs × 3 templates gives 30 rows.
                var newModels = new List<CdkModel>();
                //特殊值处理
                for (int i = 0; i < writeNumber; i++)
                {
                    // One timestamp per round: every copy made in the same round gets the same
                    // `AddTime` and `UpdateTime`.
                    var time = DateTime.Now;
                    foreach (var template in models)
                    {
                        // Each CDK is a copy of its template; the template row itself stays as it is.
                        var model = template.Clone() as CdkModel;
                        model.InitCdkey();
                        model.AddTime = time;
                        model.UpdateTime = time;
                        model.IsModel = false;
                        // `IsModel = false` and `ModelId = -1` mark the copy as a generated CDK.
                        // That is why the search's `!IsModel` filter lists it and the template
                        // grid does not.
                        model.ModelId= -1;
                        newModels.Add(model);
                    }
                }
                var sqlSugarClient = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                // A batch of exactly one row gets `set names latin1`. Larger batches go through
                // `StrHelper.CodeSql` instead.
                if (newModels.Count == 1) {
                    sqlSugarClient.Ado.ExecuteCommand("set names latin1");
                }
                else
                {
                    StrHelper.CodeSql(sqlSugarClient);
                }
                // All rows go in with a single `Insertable`. `count` is the number of rows the
                // insert reports.
                var count = await sqlSugarClient.Insertable<CdkModel>(newModels).ExecuteCommandAsync();
                var str = $"生成完毕 本次共生成：{models.Count}个模板  {count}个CDKey";
                // `BeginInvoke` queues `ResetLoadingState` on the UI thread and does not wait for
                // it.
                BeginInvoke(new MethodInvoker(ResetLoadingState));
                AppCore.ShowStatus(str);            
                AppCore.ShowStatus(str);
                // `Invoke` blocks this worker until the extract dialog is closed. So the caller's
                // `ShowWaitForm(0, null)` runs only after the user closes the dialog.
                this.Invoke(new MethodInvoker(() =>
                {
                    using (FormExtractCdkey formExtractCdkey = new FormExtractCdkey
                    {
                        StartPosition = FormStartPosition.CenterParent,
                        Cdks = newModels
                    })
                    {
                        formExtractCdkey.ShowDialog();
                    }
                }));
            }
            catch (Exception ex)
            {
                // On any error no extract dialog is shown, only the status message.
                AppCore.ShowStatus("生成CDK时发生错误请重试 Error："+ex.Message, true);
            }              
        }


        /// <summary>
        /// 统一的结束及开始动画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ex"></param>
        private async void BarEditMoedlCheckRows_ButtonClick(object sender, ButtonPressedEventArgs ex)
        {
            // The button and the Enter key in the keyword box both end up in `LoadingData` with
            // the same wait-form wrapping.
            ShowWaitForm(1, "");
            await Task.Run(async () =>
            {
                await LoadingData();
            });
            ShowWaitForm(0, null);
        }

        /// <summary>
        /// 控制快捷键 旧版情况下 回车默认搜索数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void TextEditCdkKeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key starts a search; every other key is ignored.
            if (e.KeyCode == Keys.Return)
            {
                ShowWaitForm(1, "");
                await Task.Run(async () =>
                {
                    await LoadingData();
                });
                ShowWaitForm(0, null);
            }
        }



        /// <summary>
        /// 搜索数据
        /// </summary>
        /// <returns></returns>
        private async Task LoadingData()
        {
            try
            {
                var sqlClient = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                DnfCommon dnfCommon = new DnfCommon();
                // An empty box becomes an empty string. Like the CDK keyword, the text is
                // converted with `GbkToLatin1New` before it is passed to `SearchCdkModelsAsync`.
                var searchValue = (BarEditMoedlCheckRows.EditValue==null?string.Empty:BarEditMoedlCheckRows.EditValue.ToString()).GbkToLatin1New();
                var models = await dnfCommon.SearchCdkModelsAsync(searchValue, sqlClient);

                // This runs on the worker thread, because every caller wraps `LoadingData` in
                // `Task.Run`.
                GridCdkModel.SetDatas(models);
                //初始化底部统计数据

                UpdateRecCdkModelCount((uint)models.Count);
                models = null;
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus("搜索CDK时发生错误："+ex.Message, true);
            }          
        }


        /// <summary>
        /// 删除模板 并刷新表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BarDeleteMoedlCheckRows_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (AppCore.ShowInfo("") == DialogResult.Yes)
            {
                ShowWaitForm(1, "");
                await Task.Run(async () =>
                {
                    await Delete();
                });
                ShowWaitForm(0, null);
            }
        }

        /// <summary>
        /// 删除选中的行
        /// </summary>
        /// <returns></returns>
        private async Task Delete()
        {
            try
            {
                // Deletion uses the checked template rows. With none checked it shows a status
                // message and stops.
                var deleteCdks = GridCdkModel.GetCheckedDatas();
                if (deleteCdks.Count == 0)
                {
                    AppCore.ShowStatus("", true);
                    return;
                }
                var sqlSugarClient = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                DnfCommon dnfCommon = new DnfCommon();
                List<int> modelIds = new List<int>();
                foreach (var item in deleteCdks)
                {
                    // Each checked row contributes its `ModelId`, and that list is what gets
                    // deleted.
                    modelIds.Add(item.ModelId);
                }
                // Rows leave the grid only if `DeleteCdkModels` reports success. Otherwise the
                // grid stays unchanged and a status message is shown.
                var isSuccess = await dnfCommon.DeleteCdkModels(modelIds,sqlSugarClient);
                if (isSuccess)
                {
                    GridCdkModel.DeleteCheckRow();
                }
                else
                {
                    AppCore.ShowStatus("", true);
                }
                // The count is re-read from the grid on both paths, so it matches whatever is
                // still shown.
                UpdateRecCdkModelCount((uint)GridCdkModel.GetAllDatas().Count);
            }
            catch (Exception ex)
            {
                AppCore.ShowStatus(ex.Message, true);
                AppCore.ShowStatus(ex.Message);
            }        
        }




    }
}
