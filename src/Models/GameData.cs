/*
 * Holds the lookup tables that map game codes to display names for items, towns and dungeon maps,
 * plus shop entries, all filled from PvfItem rows in the database. Init runs LoadCodeTables on a
 * thread-pool task; LoadCodeTables empties the tables with ResetDatas, queries every row with Id
 * above zero and files each one into a dictionary chosen by its ItemType. The main form's buttons
 * are put into a loading state for the duration of the load. The GetMemo methods then turn a code
 * into its name, falling back to the code as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GMTool.Models
{
    // 类是游戏的基础数据

    internal class GameData
    {
        #region 
        /// <summary>
        /// GMTool 设置
        /// </summary>
        public GMTool.Models.DnfSql.GMTool_2021.GMToolSetting GmtoolSet;
        /// <summary>
        /// 城镇的字段
        /// </summary>
        internal Dictionary<int, string> TownDatas { get; set; } = new Dictionary<int, string>();
        /// <summary>
        /// 地图列表
        /// </summary>
        internal Dictionary<int, string> MapDatas { get; set; } = new Dictionary<int, string>();
        /// <summary>
        /// 物品对应id
        /// </summary>
        internal Dictionary<int, string> ItemDatas { get; set; } = new Dictionary<int, string>();
        /// <summary>
        /// 商城商品
        /// </summary>
        internal Dictionary<int, GMTool.Models.DnfSql.GMTool_2021.PvfItem> ShopItems { get; set; } = new Dictionary<int, GMTool.Models.DnfSql.GMTool_2021.PvfItem>();
        internal void ResetDatas()
        {
            // Each table is replaced with a new empty dictionary rather than cleared, so any
            // reference taken before a reload keeps the old contents.
            ItemDatas = new Dictionary<int, string>();
            TownDatas = new Dictionary<int, string>();
            MapDatas = new Dictionary<int, string>();
            ShopItems = new Dictionary<int, GMTool.Models.DnfSql.GMTool_2021.PvfItem>();
        }
        #endregion
        /// <summary>
        /// 游戏代码表
        /// </summary>
        public async void Init(SqlSugar.SqlSugarClient db)
        {
            try
            {
                // Task.Run unwraps the async lambda, so this await lasts until the whole load has
                // finished.
                await Task.Run(() => LoadCodeTables(db));
            }
            catch (Exception e)
            {
                // 错误进行提示
                this.GmtoolSet = new GMTool.Models.DnfSql.GMTool_2021.GMToolSetting();
                // Only failures that LoadCodeTables does not catch itself reach this point;
                // GmtoolSet is replaced with a default settings object before the message is
                // shown.
                AppCore.ShowMsg("取得GMTool设置表时发生错误：" + e.Message, false, null);
            }
        }
        internal async Task LoadCodeTables(SqlSugar.SqlSugarClient db)
        {
            AppCore.MainForm.SetButtonLoadingState(true);
            try
            {
                // Emptying the tables first lets a second call reload them instead of stacking new
                // rows on top of the old ones.
                ResetDatas();
                List<GMTool.Models.DnfSql.GMTool_2021.PvfItem> pvfItems = await db.Queryable<GMTool.Models.DnfSql.GMTool_2021.PvfItem>().Where(it => it.Id > 0).ToListAsync();
                foreach (GMTool.Models.DnfSql.GMTool_2021.PvfItem item in pvfItems)
                {
                    GMTool.Models.DnfSql.GMTool_2021.PvfItemStyle itemType = item.ItemType;
                    switch (itemType)
                    {
                        case GMTool.Models.DnfSql.GMTool_2021.PvfItemStyle.物品_道具:
                            // When two rows share a code, the first one read is kept; for example,
                            // two item rows with code 1001 leave the first row's name in
                            // ItemDatas.
                            if (!ItemDatas.ContainsKey(item.ItemCode))
                            {
                                ItemDatas.Add(item.ItemCode, item.ItemNameGrid);
                            }
                            break;
                        case GMTool.Models.DnfSql.GMTool_2021.PvfItemStyle.城镇:
                            if (!TownDatas.ContainsKey(item.ItemCode))
                            {
                                TownDatas.Add(item.ItemCode, item.ItemNameGrid);
                            }
                            break;
                        case GMTool.Models.DnfSql.GMTool_2021.PvfItemStyle.副本:
                            if (!MapDatas.ContainsKey(item.ItemCode))
                            {
                                MapDatas.Add(item.ItemCode, item.ItemNameGrid);
                            }
                            break;
                        // Shop rows are keyed by ShopID rather than ItemCode and keep the whole
                        // row, not just its name.
                        case GMTool.Models.DnfSql.GMTool_2021.PvfItemStyle.商城:
                            // 添加即可
                            if (!ShopItems.ContainsKey(item.ShopID))
                            {
                                ShopItems.Add(item.ShopID, item);
                            }
                            break;
                        // Rows of any other type are ignored.
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                AppCore.ShowMsg("代码表加载时发生错误 建议重新运行GMTool  err:" + e.Message, false, null);
            }
            // This runs after a caught load error too, so the buttons leave the loading state even
            // when the load fails.
            AppCore.MainForm.SetButtonLoadingState(false);
        }
        /// <summary>
        /// 转换城镇的信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        internal string GetMemoTown(int code)
        {
            // Unknown codes fall back to their number, so code 5 with no town entry is shown as
            // "5".
            return this.TownDatas.ContainsKey(code) ? this.TownDatas[code] : code.ToString();
        }
        internal string GetMemoMap(int code)
        {
            return this.MapDatas.ContainsKey(code) ? this.MapDatas[code] : code.ToString();
        }
        internal string GetMemoItem(int code)
        {
            return this.ItemDatas.ContainsKey(code) ? this.ItemDatas[code] : code.ToString();
        }
    }
}
