/*
 * Reads row counts from several game databases through the shared _db client and joins them into a
 * one-line status summary, and adjusts a player's cash or point balance with a single UPDATE. Both
 * methods are async and await each database call in turn. The status method turns any failure into
 * its returned text, while the balance method reports success only as an exact one-row match.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlSugar;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.Models
{
    internal partial class DnfCommon
    {
        /// <summary>
        /// 获取服务器状态
        /// </summary>
        /// <returns></returns>
        public async Task<string> GetServerStatusText()
        {
            // If any query throws, the whole summary is replaced by that exception's message, so a
            // caller receives a plain string either way and cannot tell an error from a status
            // line by its type.
            try
            {
                // Every section after the first starts with " | ", giving a single pipe-separated
                // line of label and count pairs.
                StringBuilder stringBuilder = new StringBuilder();
                // 会员总数
                stringBuilder.Append("会员总数：" + await _db.Queryable<DnfSql.d_taiwan.accounts>().CountAsync());
                // 角色总数
                stringBuilder.Append(" | 角色总数：" + await _db.Queryable<DnfSql.taiwan_cain.charac_info>().CountAsync());
                // 当前在线
                var currOnline = await _db.Queryable<DnfSql.taiwan_login.login_account_3>().Where(it => (int)it.login_status == 1).CountAsync();
                // Online means login_status equals 1, and the next count adds a fixed IP filter on
                // top of this same condition.
                stringBuilder.Append(" | 当前在线：" + currOnline);
                //假人
                int num = await _db.Queryable<DnfSql.taiwan_login.login_account_3>().Where(it => (int)it.login_status == 1).Where(it => it.login_ip == "10.0.0.1").CountAsync();
                stringBuilder.Append(" | 假人：" + num);
                //今日活跃用户
                num = await _db.Queryable<DnfSql.taiwan_login.login_account_3>().Where(a => a.last_login_date.Date == DateTime.Now.Date).CountAsync();
                stringBuilder.Append(" | 今日活跃用户：" + num);
                // 今日注册
                num = await _db.Queryable<DnfSql.d_taiwan.member_info>().Where(a => a.updt_date.Date == DateTime.Now.Date).CountAsync();
                stringBuilder.Append(" | 今日注册：" + num);
                //最近7天注册
                var time = DateTime.Now.AddDays(-7);
                num = await _db.Queryable<DnfSql.d_taiwan.member_info>().Where(a => a.updt_date.Date > time).CountAsync();
                stringBuilder.Append(" | 最近7天注册：" + num);
                // 工会总数
                stringBuilder.Append(" | 工会总数：" + await _db.Queryable<DnfSql.d_guild.guild_info>().CountAsync());
                // 邮件总数
                stringBuilder.Append(" | 邮件总数：" + await _db.Queryable<DnfSql.taiwan_cain_2nd.PostalSend>().CountAsync());
                // The queries run one after another, never in parallel, because each is awaited
                // before the next starts.
                return stringBuilder.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }



        /// <summary>
        /// 点券增加 减少
        /// </summary>
        /// <param name="uid">玩家DNF角色id</param>
        /// <param name="creaNumber">大于0时增加点券</param>
        /// <param name="creaPointNumber">增加的代币券数量</param>
        /// <returns></returns>
        public async Task<bool> CreaAdd(int uid, int creaNumber = 0, int creaPointNumber = 0)
        {
            int count;
            // Only one balance changes per call: a nonzero creaNumber (negative to reduce) skips
            // the point update entirely, and otherwise the point balance gets creaPointNumber
            // added, even when it is zero or negative.
            if (creaNumber != 0)
            {
                // 更改角色人物点券信息
                count = await _db
                    .Updateable<DnfSql.taiwan_billing.cash_cera>()
                    .SetColumns(it => it.cera == it.cera + creaNumber)
                    .Where(it => it.account == uid.ToString())
                    .ExecuteCommandAsync();
                // True only when exactly one row changed; an account string with no row gives 0
                // and false.
                return count == 1;
            }
            // 更改角色人物代币券信息
            count = await _db
                .Updateable<DnfSql.taiwan_billing.cash_cera_point>()
                .SetColumns(it => it.cera_point == it.cera_point + creaPointNumber)
                .Where(it => it.account == uid.ToString())
                .ExecuteCommandAsync();
            // The point update uses the same one-row test; with both amounts left at 0 it still
            // runs and adds zero.
            return count == 1;
        }
    }
}
