using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using SqlSugar;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GMTool.Models
{
    internal partial class DnfCommon
    {
        /// <summary>
        /// Replaces the code table pvf_item with these rows (names as the table stores them: GBK
        /// carried in latin1) and reloads the code tables.
        /// </summary>
        /// <returns>the number of rows stored</returns>
        internal async Task<int> ReplacePvfItems(List<PvfItem> items)
        {
            SqlSugarClient db = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
            db.DbMaintenance.TruncateTable("pvf_item");
            db.Ado.ExecuteCommand("set names latin1");
            int result = await db.Insertable(items).ExecuteCommandAsync();
            await AppCore.CurrentGameData.LoadCodeTables(db);
            return result;
        }
    }
}
