/*
 * Data-access helpers on the partial DnfCommon class that read and write cdkey postal items, cdkey
 * models and game items through a SqlSugarClient passed in by the caller. Each method runs one
 * database command and turns the affected row count or new identity into a bool. None of them
 * opens, closes or wraps the client in a transaction, so the caller owns the connection. Deleting
 * a model and deleting its postal items are separate calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using SqlSugar;

namespace GMTool.Models
{
    /// <summary>
    /// 地下城封包指令 库
    /// </summary>
    internal partial class DnfCommon
    {
        internal async Task<List<CdkeyPostalItem>> GetCdkeyPostalItems(int modelID, SqlSugarClient db, bool isModel)
        {
            // Rows must match both the model id and the IsModel flag, so rows that share a model
            // id are split by that flag.
            return await db.Queryable<CdkeyPostalItem>().Where(it => it.ModelID == modelID && it.IsModel == isModel)
        .ToListAsync() ?? new List<CdkeyPostalItem>();
        }

        /// <summary>
        /// 更新封包激活码信息
        /// </summary>
        internal async Task<bool> UpdateCdkModel(CdkModel model, SqlSugarClient db)
        {
            int rowRS = await db.Updateable(model).ExecuteCommandAsync();
            // Returns false when no row matched.
            return rowRS > 0;
        }

        /// <summary>
        /// 删除封包激活码信息
        /// </summary>
        internal async Task<bool> DeleteCdkModels(List<int> modelIds, SqlSugarClient db)
        {
            int rowRS = await db.Deleteable<CdkModel>().In(modelIds).ExecuteCommandAsync();
            return rowRS > 0;
        }

        /// <summary>
        /// 删除功能指令额外数据
        /// </summary>
        internal async Task<bool> DeleteCdkeyPostalItems(List<int> modelIds, SqlSugarClient db)
        {
            // Rows are matched on ModelID, not their own key, so every item of each listed model
            // is removed. The result is false if none of those models had items.
            int rowRS = await db.Deleteable<CdkeyPostalItem>().In(
                it => it.ModelID, modelIds).ExecuteCommandAsync();
            return rowRS > 0;
        }

        internal async Task<List<GameItem>> GetGameItems(GameItemStyle style, SqlSugarClient db)
        {
            // Runs before the query so that item text is read with the latin1 character set.
            await db.Ado.ExecuteCommandAsync("set names latin1");
            return await db.Queryable<GameItem>().Where(it => (int)it.ItemStyle == (int)style).ToListAsync();
        }

        /// <summary>
        /// 插入游戏物品
        /// </summary>
        internal async Task<bool> InsertGameItem(GameItemStyle style,  SqlSugarClient db, GameItem item)
        {
            // The style argument replaces whatever style the item already carried.
            item.ItemStyle = style;
            // The new id goes back into the item, so the grid row can be edited or deleted at once.
            item.ModelId = await db.Insertable(item).ExecuteReturnIdentityAsync();
            return item.ModelId > 0;
        }

        internal async Task<bool> UpdateGameItem(SqlSugarClient db, GameItem item)
        {
            var row = await db.Updateable(item).ExecuteCommandAsync();
            // Success here means exactly one changed row, not merely at least one.
            return row == 1;
        }

        internal async Task<bool> DeleteGameItem(SqlSugarClient db, List<GameItem> items)
        {
            // Rows are matched by the primary keys of the given items. The result is true if at
            // least one row was removed.
            var row = await db.Deleteable<GameItem>(items).ExecuteCommandAsync();
            return row > 0;
        }
    }
}
