/*
 * Reads and writes event records through the shared _db SqlSugar client: both readers first set
 * the connection charset to utf8, and the writer inserts a single log row.
 */
using GMTool.Models.DnfSql.d_taiwan;
using SqlSugar;
using System.Linq.Expressions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GMTool.Models
{
    internal partial class DnfCommon
    {
        internal async Task<List<dnf_event_log>> GetEventLogsAsync()
        {
            await _db.Ado.ExecuteCommandAsync("set names utf8");
            // The left join keeps logs whose event_type matches no event_id, and the rows are
            // mapped back to log objects.
            List<dnf_event_log> event_Infos = await _db.Queryable<dnf_event_log, dnf_event_info>((A, B) => new JoinQueryInfos(
             JoinType.Left,
             (int)A.event_type == B.event_id
             )).Select<dnf_event_log>().ToListAsync();
            return event_Infos ?? new List<dnf_event_log>();
        }


        internal async Task<List<dnf_event_info>> GetEventInfosAsync()
        {
            await _db.Ado.ExecuteCommandAsync("set names utf8");
            return (await _db.Queryable<dnf_event_info>().ToListAsync()) ?? new List<dnf_event_info>();
        }

        internal async Task<bool> AddEventLogAsync(dnf_event_log party)
        {
            int val = await _db.Insertable(party).ExecuteCommandAsync();
            // True when the insert affected at least one row.
            return (val > 0);
        }
    }
}
