/*
 * Partial-class members that read or change game character data through SqlSugar. One sets a
 * character's job and grow type with a raw SQL update on its own taiwan_cain client. Three delete
 * mail rows (postal sends and letters) by character, by id lists or by item. The last searches
 * auction listings by item code or owner name through the shared _db field. The delete methods
 * take the caller's client, so they run on whatever connection or transaction it holds.
 */
using GMTool.Models.PVFTool;
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using System.Threading.Tasks;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfSql;
using System.Drawing.Imaging;
using GMTool.Models.DnfSql.taiwan_cain_auction_gold;
using GMTool.Models.DnfSql.Enums;
using System.Security.Cryptography;
using GMTool.Models.DnfSql.taiwan_cain_2nd;

namespace GMTool.Models
{
    internal partial class DnfCommon
    {
        /// <summary>
        /// 成长之路跨职
        /// </summary>
        internal async Task<bool> 成长之路跨职(int grow_type, CharacStyle job, int cid)
        {
            // The job enum is cast to int, so the column gets the numeric job code.
            string query = $"update taiwan_cain.charac_info SET job ={(int)job} ,grow_type={grow_type} where charac_no= {cid}";
            SqlSugarClient db = AppCore.NowSql.Db(Database.taiwan_cain, null, true);
            int num = await db.Ado.ExecuteCommandAsync(query).ConfigureAwait(continueOnCapturedContext: false);
            // True only when exactly one row changed; an unknown character number gives 0 and so
            // false.
            return num == 1;
        }

        /// <summary>
        /// 删除角色的邮件
        /// </summary>
        internal async Task<int> 删除角色邮件(int characNo, SqlSugarClient db)
        {
            // Postal rows go first and their count is discarded; the returned number counts only
            // deleted letters.
            await db.Deleteable<GMTool.Models.DnfSql.taiwan_cain_2nd.PostalSend>().Where(a => a.receive_charac_no == characNo).ExecuteCommandAsync();
            return await db.Deleteable<GMTool.Models.DnfSql.taiwan_cain_2nd.Letter>().Where(a => a.charac_no == characNo).ExecuteCommandAsync();
        }

        /// <summary>
        /// 删除角色邮件(根据邮件ID/信件ID)
        /// </summary>
        internal async Task<int> 删除角色个人邮件(List<int> postalIds, SqlSugarClient db, List<int> letterIds = null)
        {
            // Without letter ids only postal rows are removed; with them, letters go first and the
            // result still counts only postal rows.
            if (letterIds is null) return await db.Deleteable<GMTool.Models.DnfSql.taiwan_cain_2nd.PostalSend>().In(postalIds).ExecuteCommandAsync();
            await db.Deleteable<GMTool.Models.DnfSql.taiwan_cain_2nd.Letter>().In(letterIds).ExecuteCommandAsync();
            return await db.Deleteable<GMTool.Models.DnfSql.taiwan_cain_2nd.PostalSend>().In(postalIds).ExecuteCommandAsync();
        }

        /// <summary>
        /// 获取拍卖行道具
        /// </summary>
        internal async Task<List<AuctionMain>> 获取拍卖行物品(SearchAuctionGoldStyle style, string keyword)
        {
            List<AuctionMain> result = new List<AuctionMain>();
            switch (style)
            {
                case SearchAuctionGoldStyle.物品代码:
                    // The keyword is converted with ObjToInt before it is compared with item_id.
                    result = await _db.Queryable<AuctionMain>().Where(it => (it.item_id == keyword.ObjToInt())).ToListAsync();
                    break;
                case SearchAuctionGoldStyle.角色名:
                    // Contains gives a substring match, so a part of a name finds every owner
                    // whose name holds it.
                    result = await _db.Queryable<AuctionMain>().Where(it => it.owner_name.Contains(keyword)).ToListAsync();
                    break;
            }
            // Any other style skips both cases and returns the empty list.
            return result;
        }

        /// <summary>
        /// 删除角色相关物品的邮件
        /// </summary>
        internal async Task<int> 删除角色物品邮件(int itemID, SqlSugarClient db)
        {
            // Removes every postal row carrying this item id, whoever receives it, and returns the
            // count.
            return await db.Deleteable<GMTool.Models.DnfSql.taiwan_cain_2nd.PostalSend>().Where(a => a.item_id == itemID).ExecuteCommandAsync();
        }
    }
}
