using GMTool.Models.DnfSql.taiwan_billing;
using SqlSugar;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GMTool.Models
{
    internal partial class DnfCommon
    {
        /// <summary>
        /// Only one balance changes per call. When both amounts are positive only cera is added.
        /// Zero or negative amounts change nothing and return false.
        /// </summary>
        public async Task<bool> CreaAdds(List<string> uids, int creaNumber = 0, int creaPointNumber = 0)
        {
            if (creaNumber > 0)
            {
                // Adds in SQL on each matching account row. True means at least one row changed;
                // accounts without a row are skipped.
                return await _db.Updateable<cash_cera>()
                    .SetColumns(it => it.cera == it.cera + creaNumber)
                    .Where(it => uids.Contains(it.account))
                    .ExecuteCommandAsync() > 0;
            }
            if (creaPointNumber > 0)
            {
                return await _db.Updateable<cash_cera_point>()
                    .SetColumns(it => it.cera_point == it.cera_point + creaPointNumber)
                    .Where(it => uids.Contains(it.account))
                    .ExecuteCommandAsync() > 0;
            }
            return false;
        }
    }
}
